/*
 * Provides data access for SpecTestItemCheckRule records by forwarding every call to one
 * SpecTestItemCheckRuleRepository held in a static field, so all instances of the controller share
 * it. The list methods loop over their input and make one repository call per element, in input
 * order. ProcessManySpecTestItemCheckRuleXML turns a batch into one XML string and hands it to the
 * repository in a single call. Search unpacks positional slots of a WCFSearchParameter into the
 * repository's search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecTestItemCheckRuleDataController : IDALDataController<SpecTestItemCheckRule>
    {
        /// <summary>
        /// Static, so one repository serves every instance of this controller.
        /// </summary>
        private static SpecTestItemCheckRuleRepository repository;
        
        /// <summary>
        /// Runs once, before the first use of the class; if the repository constructor throws,
        /// every later use of the class fails with a TypeInitializationException.
        /// </summary>
        static SpecTestItemCheckRuleDataController()
        {
            repository = new SpecTestItemCheckRuleRepository("Oblavan");
        }

        public SpecTestItemCheckRule GetOne(int iD)
        {
            return repository.GetSpecTestItemCheckRuleBySpecTestItemCheckRuleID(iD);
        }

        /// <summary>
        /// Throws for a null list, and an empty list gives an empty result. Each id costs one
        /// repository call and results keep the order of the ids. A repeated id is looked up and
        /// added again, so [3, 3] yields two entries.
        /// </summary>
        public List<SpecTestItemCheckRule> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecTestItemCheckRule.GetMany.");
            }

            List<SpecTestItemCheckRule> items = new List<SpecTestItemCheckRule>();

            foreach (int id in iD)
            {
                items.Add(repository.GetSpecTestItemCheckRuleBySpecTestItemCheckRuleID(id));
            }

            return items;
        }
      
        public List<SpecTestItemCheckRule> GetAll()
        {
            return repository.GetAllFromSpecTestItemCheckRule();
        }

        /// <summary>
        /// Returns the same reference that was passed to Add, not a fresh read from the repository.
        /// </summary>
        public SpecTestItemCheckRule InsertOne(SpecTestItemCheckRule domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time. If Add throws partway, the items before it have already been
        /// passed to the repository and the loop ends. The returned list holds the same references
        /// in input order.
        /// </summary>
        public List<SpecTestItemCheckRule> InsertMany(List<SpecTestItemCheckRule> domainObject)
        {
            List<SpecTestItemCheckRule> items = new List<SpecTestItemCheckRule>();

            foreach (SpecTestItemCheckRule item in domainObject)
            {
                repository.Add(item);
                items.Add(item);
            }

            return items;
        }

        public void UpdateOne(SpecTestItemCheckRule domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SpecTestItemCheckRule> domainObject)
        {
            foreach (SpecTestItemCheckRule item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only the ID is used for removal, so the other fields of the object play no part.
        /// </summary>
        public void DeleteOne(SpecTestItemCheckRule domainObject)
        {
            repository.Remove(domainObject.SpecTestItemCheckRuleID);
        }

        public void DeleteMany(List<SpecTestItemCheckRule> domainObject)
        {
            foreach (SpecTestItemCheckRule item in domainObject)
            {
                repository.Remove(item.SpecTestItemCheckRuleID);
            }
        }

        /// <summary>
        /// Writes one SpecTestItemCheckRule element per item inside a SpecTestItemCheckRules root
        /// and sends the whole text in one call; an empty list sends just the root open and close
        /// tags. Nullable fields with no value become empty elements, so an item with ID 7, SpecID
        /// 3 and no DisplayOrder yields
        /// &lt;SpecTestItemCheckRuleID&gt;7&lt;/SpecTestItemCheckRuleID&gt;,
        /// &lt;SpecID&gt;3&lt;/SpecID&gt; and &lt;DisplayOrder&gt;&lt;/DisplayOrder&gt;.
        /// </summary>
        public List<SpecTestItemCheckRule> ProcessManySpecTestItemCheckRuleXML(List<SpecTestItemCheckRule> items)
        {
            // The root tag goes in without a line break, so the first item's tag follows it on the
            // same line; every later piece ends with a line break.
            StringBuilder strItemXML = new StringBuilder("<SpecTestItemCheckRules>");
            foreach (SpecTestItemCheckRule item in items)
            {
                strItemXML.AppendLine("<SpecTestItemCheckRule>");
                strItemXML.AppendLine("<SpecTestItemCheckRuleID>" + item.SpecTestItemCheckRuleID.ToString() + "</SpecTestItemCheckRuleID>");
                strItemXML.AppendLine("<SpecID>" + item.SpecID.ToString() + "</SpecID>");
                if (!item.DisplayOrder.HasValue)
                {
                    strItemXML.AppendLine("<DisplayOrder></DisplayOrder>");
                }
                else
                {
                    strItemXML.AppendLine("<DisplayOrder>" + item.DisplayOrder.Value.ToString() + "</DisplayOrder>");
                }
                // Free-text fields pass through Global.ReplaceSepciaCharacterXML before being
                // placed between the tags.
                strItemXML.AppendLine("<Action>" + Global.ReplaceSepciaCharacterXML(item.Action) + "</Action>");
                strItemXML.AppendLine("<ActionType>" + Global.ReplaceSepciaCharacterXML(item.ActionType) + "</ActionType>");
                if (!item.Flags.HasValue)
                {
                    strItemXML.AppendLine("<Flags></Flags>");
                }
                else
                {
                    strItemXML.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                strItemXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.CreatedOn.HasValue)
                {
                    strItemXML.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // "hh" with "tt" gives 12-hour time with a designator, so 14:05:09 is written
                    // as "02:05:09 PM". The designator text comes from the invariant culture.
                    strItemXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                strItemXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                {
                    strItemXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    strItemXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                // A null or empty ActionRequired is written as an empty element without calling
                // the replacement helper.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    strItemXML.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    strItemXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                strItemXML.AppendLine("</SpecTestItemCheckRule>");
            }
            strItemXML.AppendLine("</SpecTestItemCheckRules>");

            return repository.ProcessManySpecTestItemCheckRuleXML(strItemXML.ToString());
        }

        /// <summary>
        /// Reads fixed positions, so SearchInts needs at least eight entries and SearchStrings at
        /// least three, or the indexing throws. SearchInts[4] and SearchInts[5] are paired with
        /// SearchStrings[0] and SearchStrings[1] through SearchHelper.StringOp.
        /// </summary>
        public List<SpecTestItemCheckRule> Search(WCFSearchParameter domainObject)
        {
            int? iD = domainObject.SearchInts[0];
            int? specID = domainObject.SearchInts[1];
            int? displayOrder = domainObject.SearchInts[2];
            int? flags = domainObject.SearchInts[3];
            int? action = domainObject.SearchInts[4];
            int? actionType = domainObject.SearchInts[5];
            int? createdBy = domainObject.SearchInts[6];
            int? lastUpdatedBy = domainObject.SearchInts[7];
            string createdOn = domainObject.SearchStrings[0];
            string lastUpdatedOn = domainObject.SearchStrings[1];
            string actionRequired = domainObject.SearchStrings[2];
            // DisplayOrder is narrowed from int? to short? and null stays null. In an unchecked
            // context a value outside the short range wraps, so 40000 becomes -25536.
            return repository.GetSpecTestItemCheckRuleSearch(iD,specID,displayOrder.HasValue ? (short?)displayOrder.Value : null
                                        ,SearchHelper.StringOp(action,createdOn),SearchHelper.StringOp(actionType,lastUpdatedOn),flags,createdBy,lastUpdatedBy,actionRequired);
        }

        /// <summary>
        /// Throws for a null or empty XML string; otherwise the name of the enum value, from
        /// FieldName.ToString(), is passed to the repository as text along with the XML.
        /// </summary>
        public List<SpecTestItemCheckRule> GetManyByIDs(string strXMLIDs, SpecTestItemCheckRuleGetMany FieldName)
        {
            if (String.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecDataController.GetManyByIDS.");
            }
            return repository.GetManySpecTestItemCheckRuleByIDs(strXMLIDs, FieldName.ToString());
        }
    }
}
