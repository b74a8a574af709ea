/*
 * Routes SQCActionRuleItem reads and writes to one static SQCActionRuleItemRepository that every
 * controller instance uses. The basic operations pass records or keys straight through. The list
 * versions call the repository once per element in input order and stop at the first exception. A
 * list of items can also be serialised into a single XML string for one repository call. A
 * WCFSearchParameter's nine integer slots, two string slots and one object slot are reordered into
 * the repository's eleven search arguments.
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
    /// <summary>
    /// Every method of this generic controller contract works through the shared field below.
    /// </summary>
    public class SQCActionRuleItemDataController : IDALDataController<SQCActionRuleItem>
    {
        /// <summary>
        /// Static, so its single instance outlives any controller and is shared by all of them; it
        /// is constructed during type initialisation.
        /// </summary>
        private static SQCActionRuleItemRepository repository = new SQCActionRuleItemRepository("Oblavan");
        
        #region Methods
        

            #region Get
            
        
            /// <summary>
            /// Passes the id unchecked to the key lookup and returns its answer directly.
            /// </summary>
            public SQCActionRuleItem GetOne(int iD)
            {
                return repository.GetSQCActionRuleItemBySQCActionRuleItemID(iD);
            }
        
            /// <summary>
            /// A null list is refused before any lookup; otherwise each id costs one repository
            /// call, so duplicates appear twice in the result and an empty list returns empty.
            /// </summary>
            public List<SQCActionRuleItem> GetMany (List<int> iD)
            {
                if (iD == null)
                {
                    throw new Exception("You must supply an id for SQCActionRuleItem.GetMany.");
                }
                List<SQCActionRuleItem> items = new List<SQCActionRuleItem>();
            
            
                 foreach (var item in iD)
                 {
                    items.Add(repository.GetSQCActionRuleItemBySQCActionRuleItemID(item));
                 }
 
                 return items;
             
            }
        
            /// <summary>
            /// The repository's list is returned without copying or filtering.
            /// </summary>
            public List<SQCActionRuleItem> GetAll()
            {
                return repository.GetAllFromSQCActionRuleItem();
            }
        
            #endregion
        
            #region Insert
        
            public SQCActionRuleItem InsertOne (SQCActionRuleItem domainObject)
            {
                repository.Add(domainObject);
                
                return domainObject;
            }
        
            /// <summary>
            /// Returns a fresh list of the input references: with inputs A, B, C, Add runs for A,
            /// B, C in that order and the result is A, B, C.
            /// </summary>
            public List<SQCActionRuleItem> InsertMany(List<SQCActionRuleItem> domainObject)
            {
                 List<SQCActionRuleItem> items = new List<SQCActionRuleItem>();
                 foreach (var item in domainObject)
                 {
                     repository.Add(item);
                     items.Add(item);
                 }

                 return items;
             
            }
        
              #endregion
        
            #region Update
        
              public void UpdateOne(SQCActionRuleItem domainObject)
              {
                  repository.Save(domainObject);
              }
        
              /// <summary>
              /// Saves each element in turn; an exception from Save leaves earlier elements already
              /// passed to it and skips the rest.
              /// </summary>
              public void UpdateMany(List<SQCActionRuleItem> domainObject)
              {
                 foreach (var item in domainObject)
                 {
                     repository.Save(item);
                 }
              }
              #endregion
        
              #region Delete
              public void DeleteOne(SQCActionRuleItem domainObject)
              {
                 repository.Remove(domainObject.SQCActionRuleItemID);
              }

              /// <summary>
              /// Removes by SQCActionRuleItemID only; a null element in the list throws
              /// NullReferenceException when its key is read.
              /// </summary>
              public void DeleteMany(List<SQCActionRuleItem> domainObject)
              {
                 foreach (var item in domainObject)
                 {
                     repository.Remove(item.SQCActionRuleItemID);
                 }
              }
              #endregion
        
              #region Extended


            #region 通过XML插入或者更新SQCActionRuleItem

            /// <summary>
            /// 通过XML插入或者更新SQCActionRuleItem
            /// </summary>
            public List<SQCActionRuleItem> ProcessManySQCActionRuleItemXML(List<SQCActionRuleItem> items)
              {
                // The first record tag follows the root tag with no break, and after that each tag
                // sits on its own line because AppendLine adds Environment.NewLine.
                StringBuilder xmlString = new StringBuilder(@"<SQCActionRuleItems>");
                foreach (var item in items)
                  {
                    xmlString.AppendLine("<SQCActionRuleItem>");

                    xmlString.AppendLine("<SQCActionRuleItemID>" + item.SQCActionRuleItemID.ToString() + "</SQCActionRuleItemID>");
                    // Each optional id is written as an empty element when unset rather than
                    // dropped, so all records share one tag layout.
                    if (item.SQCActionRuleID == null)
                    {
                        xmlString.AppendLine("<SQCActionRuleID></SQCActionRuleID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<SQCActionRuleID>" + item.SQCActionRuleID.Value.ToString() + "</SQCActionRuleID>");
                    }
                    if (item.DataPointTypeID == null)
                    {
                        xmlString.AppendLine("<DataPointTypeID></DataPointTypeID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<DataPointTypeID>" + item.DataPointTypeID.Value.ToString() + "</DataPointTypeID>");
                    }
                    if (item.SQCActionID == null)
                    {
                        xmlString.AppendLine("<SQCActionID></SQCActionID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<SQCActionID>" + item.SQCActionID.Value.ToString() + "</SQCActionID>");
                    }
                    // Expression is text, so it goes through Global.ReplaceSepciaCharacterXML like
                    // the other string fields; integer values are appended as is.
                    xmlString.AppendLine("<Expression>" + Global.ReplaceSepciaCharacterXML(item.Expression) + "</Expression>");
                    if (item.Sequence == null)
                    {
                        xmlString.AppendLine("<Sequence></Sequence>");
                    }
                    else
                    {
                        xmlString.AppendLine("<Sequence>" + item.Sequence.Value.ToString() + "</Sequence>");
                    }
                    // Active prints as True or False, the capitalised form that bool.ToString
                    // gives.
                    if (item.Active == null)
                    {
                        xmlString.AppendLine("<Active></Active>");
                    }
                    else
                    {
                        xmlString.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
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
                        // Invariant culture with hh and tt, so a quarter past noon prints as
                        // 12:15:00 PM and a quarter past midnight as 12:15:00 AM.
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
                    // Null and empty ActionRequired give the same empty element.
                    if (string.IsNullOrEmpty(item.ActionRequired))
                    {
                        xmlString.AppendLine("<ActionRequired></ActionRequired>");
                    }
                    else
                    {
                        xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                    }

                    xmlString.AppendLine("</SQCActionRuleItem>");
                  }
                  xmlString.AppendLine(@"</SQCActionRuleItems>");
                  // One call carries every item, and the repository's list is returned unchanged.
                  return repository.ProcessManySQCActionRuleItemXML(xmlString.ToString());
              }

            #endregion

            #region 根据条件查询SQCActionRuleItem

            /// <summary>
            /// 根据条件查询SQCActionRuleItem
            /// </summary>
            public List<SQCActionRuleItem> Search(WCFSearchParameter domainObject)
              {
                var searchInts = domainObject.SearchInts;
                var searchStrings = domainObject.SearchStrings;

                // The object slot is cast to bool? when passed on, so it has to be null or a
                // boolean, or the cast throws InvalidCastException.
                var parameter0 = domainObject.SearchObjects[0];
                // Nine integer slots and two string slots are read by position; a SearchInts with
                // fewer than nine entries makes the indexer throw before the search.
                var parameter1 = searchInts[0];
                var parameter2 = searchInts[1];
                var parameter3 = searchInts[2];
                var parameter4 = searchInts[3];
                var parameter5 = searchInts[4];
                var parameter6 = searchInts[5];
                var parameter7 = searchInts[6];
                var parameter8 = searchInts[7];
                var parameter9 = searchInts[8];

                var localParameter1 = searchStrings[0];
                var localParameter2 = searchStrings[1];

                // Integer slots 0 to 3 keep their order as the first four arguments. Integer slot
                // 6, paired with string slot 0 through SearchHelper.StringOp, goes fifth, slot 4
                // sixth and the boolean seventh. Slots 5, 7 and 8 follow, with string slot 1 last.
                return repository.GetSQCActionRuleItemSearch(parameter1,
                                                  parameter2,
                                                  parameter3,
                                                  parameter4,
                                                  SearchHelper.StringOp(parameter7, localParameter1),
                                                  parameter5,
                                                  (bool?)parameter0,
                                                  parameter6,
                                                  parameter8,
                                                  parameter9,
                                                  localParameter2
                                                  );
              }

            #endregion

              #endregion
        
        #endregion
        
    }
}
