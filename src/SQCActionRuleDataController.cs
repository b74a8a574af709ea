/*
 * Connects callers to SQCActionRule records through one static SQCActionRuleRepository shared
 * across all controller instances. Lookup, insert, save and remove calls go straight to that
 * repository, and the list forms repeat the call for each element in order. A batch of rules can
 * be rendered as one XML string and processed in a single repository call. A WCFSearchParameter is
 * decoded from its integer, string and object slots into the repository's ten search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Holds no instance state, so separate instances all act on the same shared repository.
    /// </summary>
    public class SQCActionRuleDataController : IDALDataController<SQCActionRule>
    {
        /// <summary>
        /// Type-level field: created during type initialisation and reused for the life of the
        /// process by every caller.
        /// </summary>
        private static SQCActionRuleRepository repository = new SQCActionRuleRepository("Oblavan");
        
        #region Methods
        

            #region Get
            
        
            public SQCActionRule GetOne(int iD)
            {
                return repository.GetSQCActionRuleBySQCActionRuleID(iD);
            }
        
            /// <summary>
            /// Returns one entry per id, in the order given, because each id is looked up
            /// separately; an empty list costs no repository call.
            /// </summary>
            public List<SQCActionRule> GetMany (List<int> iD)
            {
                if (iD == null)
                {
                    throw new Exception("You must supply an id for SQCActionRule.GetMany.");
                }
                List<SQCActionRule> items = new List<SQCActionRule>();
            
            
                 foreach (var item in iD)
                 {
                    items.Add(repository.GetSQCActionRuleBySQCActionRuleID(item));
                 }
 
                 return items;
             
            }
        
            public List<SQCActionRule> GetAll()
            {
                return repository.GetAllFromSQCActionRule();
            }
        
            #endregion
        
            #region Insert
        
            /// <summary>
            /// The caller's own object is passed to Add and returned, so any state Add sets on it
            /// is visible through both references.
            /// </summary>
            public SQCActionRule InsertOne (SQCActionRule domainObject)
            {
                repository.Add(domainObject);
                
                return domainObject;
            }
        
            /// <summary>
            /// Collects the input references into a new list in order; a null input throws
            /// NullReferenceException at the loop, before any Add.
            /// </summary>
            public List<SQCActionRule> InsertMany(List<SQCActionRule> domainObject)
            {
                 List<SQCActionRule> items = new List<SQCActionRule>();
                 foreach (var item in domainObject)
                 {
                     repository.Add(item);
                     items.Add(item);
                 }

                 return items;
             
            }
        
              #endregion
        
            #region Update
        
              /// <summary>
              /// Save receives the full object, and this method reports nothing back to the caller.
              /// </summary>
              public void UpdateOne(SQCActionRule domainObject)
              {
                  repository.Save(domainObject);
              }
        
              public void UpdateMany(List<SQCActionRule> domainObject)
              {
                 foreach (var item in domainObject)
                 {
                     repository.Save(item);
                 }
              }
              #endregion
        
              #region Delete
              /// <summary>
              /// Reads only SQCActionRuleID from the object; a null object throws
              /// NullReferenceException.
              /// </summary>
              public void DeleteOne(SQCActionRule domainObject)
              {
                 repository.Remove(domainObject.SQCActionRuleID);
              }

              public void DeleteMany(List<SQCActionRule> domainObject)
              {
                 foreach (var item in domainObject)
                 {
                     repository.Remove(item.SQCActionRuleID);
                 }
              }
              #endregion
        
              #region Extended


            #region 通过XML插入或者更新SQCActionRule

            /// <summary>
            /// 通过XML插入或者更新SQCActionRule
            /// </summary>
            public List<SQCActionRule> ProcessManySQCActionRuleXML(List<SQCActionRule> items)
              {
                // An empty list still produces a root pair, the opening and closing SQCActionRules
                // tags plus a line break, which is sent to the repository.
                StringBuilder xmlString = new StringBuilder(@"<SQCActionRules>");
                foreach (var item in items)
                  {
                    xmlString.AppendLine("<SQCActionRule>");

                    xmlString.AppendLine("<SQCActionRuleID>" + item.SQCActionRuleID.ToString() + "</SQCActionRuleID>");
                    // Each optional number is written as an empty element when unset, keeping
                    // every record's tag set the same.
                    if (item.StageID == null)
                    {
                        xmlString.AppendLine("<StageID></StageID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<StageID>" + item.StageID.Value.ToString() + "</StageID>");
                    }
                    xmlString.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                    if (item.DivisionID == null)
                    {
                        xmlString.AppendLine("<DivisionID></DivisionID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                    }
                    if (item.LocationID == null)
                    {
                        xmlString.AppendLine("<LocationID></LocationID>");
                    }
                    else
                    {
                        xmlString.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                    }
                    // A bool's ToString gives True or False with a capital letter, so Active is
                    // written as True or False between its tags.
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
                        // The invariant culture with hh and tt puts a 12-hour time and marker
                        // after the date, e.g. a time of 23:00:00 is written as 11:00:00 PM.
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
                    // Text that is null or empty gives the same empty element.
                    if (string.IsNullOrEmpty(item.ActionRequired))
                    {
                        xmlString.AppendLine("<ActionRequired></ActionRequired>");
                    }
                    else
                    {
                        xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                    }

                    xmlString.AppendLine("</SQCActionRule>");
                  }
                  xmlString.AppendLine(@"</SQCActionRules>");
                  // The text goes to the repository whole, in one call, and its list is returned
                  // as is.
                  return repository.ProcessManySQCActionRuleXML(xmlString.ToString());
              }

            #endregion

            #region 根据条件查询SQCActionRule

            /// <summary>
            /// 根据条件查询SQCActionRule
            /// </summary>
            public List<SQCActionRule> Search(WCFSearchParameter domainObject)
              {
                var searchInts = domainObject.SearchInts;
                var searchStrings = domainObject.SearchStrings;

                // This entry is later cast to bool?, so it must hold null or a boolean, or the
                // cast throws InvalidCastException.
                var parameter0 = domainObject.SearchObjects[0];
                // Eight integer slots and two string slots are read by position, so SearchInts
                // needs at least eight entries; fewer makes the indexer throw.
                var parameter1 = searchInts[0];
                var parameter2 = searchInts[1];
                // When set, this slot is narrowed to short for the fourth argument; the default
                // unchecked conversion wraps values past 32767, e.g. 32768 becomes -32768.
                var parameter3 = searchInts[2];
                var parameter4 = searchInts[3];
                var parameter5 = searchInts[4];
                var parameter6 = searchInts[5];
                var parameter7 = searchInts[6];
                var parameter8 = searchInts[7];

                var localParameter1 = searchStrings[0];
                var localParameter2 = searchStrings[1];

                // The call order departs from slot order. Integer slot 5 goes only into
                // SearchHelper.StringOp with string slot 0, as the third argument. The boolean
                // sits sixth, between integer slots 3 and 4, and string slot 1 comes last.
                return repository.GetSQCActionRuleSearch(parameter1,
                                                  parameter2,
                                                  SearchHelper.StringOp(parameter6, localParameter1),
                                                  parameter3 == null ? null : (short)parameter3,
                                                  parameter4,
                                                  (bool?)parameter0,
                                                  parameter5,
                                                  parameter7,
                                                  parameter8,
                                                  localParameter2
                                                  );
              }

            #endregion

              #endregion
        
        #endregion
        
    }
}
