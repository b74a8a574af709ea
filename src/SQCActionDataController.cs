/*
 * Serves SQCAction records by forwarding every call to one static SQCActionRepository that all
 * instances of the controller share. Reads, inserts, saves and removes pass straight through, and
 * the list forms call the repository once per element in input order. Two further operations
 * reshape their input first. One renders a list of records as a single XML string for one
 * repository call. The other unpacks a WCFSearchParameter's positional integer and string slots
 * into the repository's search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCActionDataController : IDALDataController<SQCAction>
    {
        /// <summary>
        /// Built once by the type initialiser and shared by every instance and thread; if its
        /// constructor throws, every later use of this class fails with
        /// TypeInitializationException.
        /// </summary>
        private static SQCActionRepository repository = new SQCActionRepository("Oblavan");
        
        #region Methods
        

            #region Get
            
        
            public SQCAction GetOne(int iD)
            {
                return repository.GetSQCActionBySQCActionID(iD);
            }
        
            /// <summary>
            /// One repository call per id, so the result matches the input in length and order: ids
            /// 4, 9, 4 make three calls and three entries, and an empty list returns an empty list
            /// without touching the repository.
            /// </summary>
            public List<SQCAction> GetMany (List<int> iD)
            {
                // Null is the only input refused here, with a plain Exception raised before any
                // lookup.
                if (iD == null)
                {
                    throw new Exception("You must supply an id for SQCAction.GetMany.");
                }
                List<SQCAction> items = new List<SQCAction>();
            
            
                 foreach (var item in iD)
                 {
                    items.Add(repository.GetSQCActionBySQCActionID(item));
                 }
 
                 return items;
             
            }
        
            public List<SQCAction> GetAll()
            {
                return repository.GetAllFromSQCAction();
            }
        
            #endregion
        
            #region Insert
        
            /// <summary>
            /// Returns the very instance given to Add, so the caller sees whatever state Add leaves
            /// on it rather than a reloaded copy.
            /// </summary>
            public SQCAction InsertOne (SQCAction domainObject)
            {
                repository.Add(domainObject);
                
                return domainObject;
            }
        
            /// <summary>
            /// Builds a new list of the same references in input order. A null list throws
            /// NullReferenceException at the foreach, and an exception from Add stops the loop
            /// after earlier items were already passed on.
            /// </summary>
            public List<SQCAction> InsertMany(List<SQCAction> domainObject)
            {
                 List<SQCAction> items = new List<SQCAction>();
                 foreach (var item in domainObject)
                 {
                     repository.Add(item);
                     items.Add(item);
                 }

                 return items;
             
            }
        
              #endregion
        
            #region Update
        
              public void UpdateOne(SQCAction domainObject)
              {
                  repository.Save(domainObject);
              }
        
              public void UpdateMany(List<SQCAction> domainObject)
              {
                 foreach (var item in domainObject)
                 {
                     repository.Save(item);
                 }
              }
              #endregion
        
              #region Delete
              /// <summary>
              /// Only the key reaches Remove; a null object throws NullReferenceException when its
              /// key is read.
              /// </summary>
              public void DeleteOne(SQCAction domainObject)
              {
                 repository.Remove(domainObject.SQCActionID);
              }

              public void DeleteMany(List<SQCAction> domainObject)
              {
                 foreach (var item in domainObject)
                 {
                     repository.Remove(item.SQCActionID);
                 }
              }
              #endregion
        
              #region Extended


            #region 通过XML插入或者更新SQCAction

            /// <summary>
            /// 通过XML插入或者更新SQCAction
            /// </summary>
            public List<SQCAction> ProcessManySQCActionXML(List<SQCAction> items)
              {
                // The root tag gets no line break, so the first record follows on the same line;
                // an empty list yields just the opening and closing root tags and one line break.
                StringBuilder xmlString = new StringBuilder(@"<SQCActions>");
                foreach (var item in items)
                  {
                    xmlString.AppendLine("<SQCAction>");

                    xmlString.AppendLine("<SQCActionID>" + item.SQCActionID.ToString() + "</SQCActionID>");
                    xmlString.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                    // An unset value still writes its element, empty, so every record carries the
                    // same tags in the same order.
                    if (item.LocationID == null)
                    {
                        xmlString.AppendLine("<LocationID></LocationID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                    }
                    if (item.DivisionID == null)
                    {
                        xmlString.AppendLine("<DivisionID></DivisionID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                    }
                    if (item.Flags == null)
                    {
                        xmlString.AppendLine("<Flags></Flags>");
                    }
                    else
                    {
                        xmlString.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                    }
                    if (item.CreatedOn == null)
                    {
                        xmlString.AppendLine("<CreatedOn></CreatedOn>");
                    }
                    else
                    {
                        // The hh and tt parts give 12-hour time with the invariant culture's marker.
                        // For example, 14:05:09 renders as 02:05:09 PM.
                        xmlString.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                    }
                    xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                    if (item.LastUpdatedOn == null)
                    {
                        xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                    }
                    else
                    {
                        xmlString.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                    }
                    xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                    // Null and empty text both produce an empty element, so the two cannot be told
                    // apart in the output.
                    if (string.IsNullOrEmpty(item.ActionRequired))
                    {
                        xmlString.AppendLine("<ActionRequired></ActionRequired>");
                    }
                    else
                    {
                        xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                    }

                    xmlString.AppendLine("</SQCAction>");
                  }
                  xmlString.AppendLine(@"</SQCActions>");
                  return repository.ProcessManySQCActionXML(xmlString.ToString());
              }

            #endregion

            #region 根据条件查询SQCAction

            /// <summary>
            /// 根据条件查询SQCAction
            /// </summary>
            public List<SQCAction> Search(WCFSearchParameter domainObject)
              {
                // Slots are positional: at least seven integers and two strings are needed, and a
                // shorter collection makes the indexer throw before any search runs.
                var searchInts = domainObject.SearchInts;
                var searchStrings = domainObject.SearchStrings;

                var parameter1 = searchInts[0];
                var parameter2 = searchInts[1];
                // When set, this slot is narrowed to short below; under the default unchecked
                // conversion an out-of-range value wraps, e.g. 70000 becomes 4464.
                var parameter3 = searchInts[2];
                var parameter4 = searchInts[3];
                var parameter5 = searchInts[4];
                var parameter6 = searchInts[5];
                var parameter7 = searchInts[6];

                var localParameter1 = searchStrings[0];
                var localParameter2 = searchStrings[1];

                // Arguments do not follow slot order. Integer slot 4 only feeds
                // SearchHelper.StringOp together with string slot 0, as the second argument, and
                // slots 5 and 6 come after slot 3. The caller's slot layout and this mapping must
                // therefore change together.
                return repository.GetSQCActionSearch(parameter1,
                                                  SearchHelper.StringOp(parameter5, localParameter1),
                                                  parameter2,
                                                  parameter3 == null ? null : (short)parameter3,
                                                  parameter4,
                                                  parameter6,
                                                  parameter7,
                                                  localParameter2
                                                  );
              }

            #endregion

              #endregion
        
        #endregion
        
    }
}
