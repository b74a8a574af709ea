/*
 * Serves SpecSubGroupRule records through one static repository that all instances share.
 * Single-item calls map straight onto the repository, and list calls loop over it.
 * ProcessManySpecSubGroupRuleXML turns a list into one XML document with an element per record and
 * sends it in a single repository call. Search reads a positional WCFSearchParameter and forwards
 * its filters in a different argument order than it unpacks them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecSubGroupRuleDataController : IDALDataController<SpecSubGroupRule>
    {

        // Instantiate repository
        static SpecSubGroupRuleRepository repository = new SpecSubGroupRuleRepository("Oblavan");

        #region IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.SpecSubGroupRule> Members

        public SpecSubGroupRule GetOne(int iD)
        {

            return repository.GetSpecSubGroupRuleBySpecSubGroupRuleID(iD);
        }

        /// <summary>
        /// A null list throws and an empty list returns empty. Each ID costs one repository call,
        /// and duplicates are fetched again, keeping input order.
        /// </summary>
        public List<SpecSubGroupRule> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecSubGroupRule.GetMany.");
            }
            var specSubGroupRuleItems = new List<SpecSubGroupRule>();
            foreach (int i in iD)
            {
                specSubGroupRuleItems.Add(repository.GetSpecSubGroupRuleBySpecSubGroupRuleID(i));
            }
            return specSubGroupRuleItems;

        }

        public List<SpecSubGroupRule> GetAll()
        {
            return repository.GetAllFromSpecSubGroupRule();
        }

        /// <summary>
        /// Rejects null or empty XML before any repository call. FieldName is passed as its
        /// ToString() text.
        /// </summary>
        public List<SpecSubGroupRule> GetManyByIDs(string strXMLIDs, SpecSubGroupRuleGetMany FieldName)
        {
            if (String.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecSubGroupRuleDataController.GetManyByIDS.");
            }
            return repository.GetManySpecSubGroupRuleByIDs(strXMLIDs, FieldName.ToString());
        }

        public SpecSubGroupRule InsertOne(SpecSubGroupRule domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns a new list with the same instances in input order. A failing Add stops the loop,
        /// and the earlier adds stay made.
        /// </summary>
        public List<SpecSubGroupRule> InsertMany(List<SpecSubGroupRule> domainObject)
        {
            List<SpecSubGroupRule> specSubGroupRuleItems = new List<SpecSubGroupRule>();
            foreach (SpecSubGroupRule item in domainObject)
            {
                repository.Add(item);
                specSubGroupRuleItems.Add(item);
            }
            return specSubGroupRuleItems;
        }

        public void UpdateOne(SpecSubGroupRule domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SpecSubGroupRule> domainObject)
        {
            foreach (SpecSubGroupRule item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(SpecSubGroupRule domainObject)
        {
            // Removes by SpecSubGroupRuleID alone; no other field of the object is read.
            repository.Remove(domainObject.SpecSubGroupRuleID);
        }

        public void DeleteMany(List<SpecSubGroupRule> domainObject)
        {
            foreach (SpecSubGroupRule item in domainObject)
            {
                repository.Remove(item.SpecSubGroupRuleID);
            }
        }

        /// <summary>
        /// Builds the batch XML by hand. A null list throws at the foreach, and an empty one still
        /// sends just the root tags. Each record carries its own ID plus SpecGroupRuleID and
        /// SpecID, and unlike the sample-check rule batch it has no Active element.
        /// </summary>
        public List<SpecSubGroupRule> ProcessManySpecSubGroupRuleXML(List<SpecSubGroupRule> items)
        {
            StringBuilder sXMLIDs = new StringBuilder("<SpecSubGroupRules>");
            foreach (SpecSubGroupRule item in items)
            {
                sXMLIDs.AppendLine("<SpecSubGroupRule>");
                // The three IDs are written with plain ToString and are not escaped.
                sXMLIDs.AppendLine("<SpecSubGroupRuleID>" + item.SpecSubGroupRuleID.ToString() + "</SpecSubGroupRuleID>");
                sXMLIDs.AppendLine("<SpecGroupRuleID>" + item.SpecGroupRuleID.ToString() + "</SpecGroupRuleID>");
                sXMLIDs.AppendLine("<SpecID>" + item.SpecID.ToString() + "</SpecID>");
                sXMLIDs.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                // An unset DisplayOrder or Flags is sent as an empty element rather than left out
                // or written as zero.
                if (!(item.DisplayOrder.HasValue))
                {
                    sXMLIDs.AppendLine("<DisplayOrder></DisplayOrder>");
                }
                else
                {
                    sXMLIDs.AppendLine("<DisplayOrder>" + item.DisplayOrder.Value.ToString() + "</DisplayOrder>");
                }
                // Free-text fields, including Name and ConditionColour, pass through
                // Global.ReplaceSepciaCharacterXML before they are embedded.
                sXMLIDs.AppendLine("<Condition>" + Global.ReplaceSepciaCharacterXML(item.Condition) + "</Condition>");
                sXMLIDs.AppendLine("<Comment>" + Global.ReplaceSepciaCharacterXML(item.Comment) + "</Comment>");
                sXMLIDs.AppendLine("<ConditionColour>" + Global.ReplaceSepciaCharacterXML(item.ConditionColour) + "</ConditionColour>");
                if (!(item.Flags.HasValue))
                {
                    sXMLIDs.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sXMLIDs.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                sXMLIDs.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!(item.CreatedOn.HasValue))
                {
                    sXMLIDs.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // The "hh" and "tt" parts give a 12-hour time with the invariant culture's
                    // AM/PM designator. For example, 14:05:09 is written as 02:05:09 PM.
                    sXMLIDs.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sXMLIDs.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!(item.LastUpdatedOn.HasValue))
                {
                    sXMLIDs.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Same format string and culture as CreatedOn, so both timestamps share one
                    // layout.
                    sXMLIDs.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                // Null and empty ActionRequired both produce an empty element without calling the
                // helper. The other text fields get no such check.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    sXMLIDs.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sXMLIDs.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sXMLIDs.AppendLine("</SpecSubGroupRule>");
            }
            sXMLIDs.AppendLine("</SpecSubGroupRules>");

            // The returned list is the repository's, not the items passed in.
            return repository.ProcessManySpecSubGroupRuleXML(sXMLIDs.ToString());
        }

        /// <summary>
        /// Needs at least 10 SearchInts and 5 SearchStrings. Indices 0-3 are plain filters, and 4-7
        /// are second values paired with the operators at strings 0-3. Indices 8-9 are paging, and
        /// string 4 is the sort list.
        /// </summary>
        public List<SpecSubGroupRule> Search(WCFSearchParameter domainObject)
        {
            // Unpack standard parameter
            int? specSubGroupRuleID = domainObject.SearchInts[0];
            int? specGroupRuleID = domainObject.SearchInts[1];
            int? specID = domainObject.SearchInts[2];
            // Narrowing cast: null stays null, and an out-of-range value such as 40000 becomes
            // -25536 in an unchecked context.
            short? displayOrder = (short?)domainObject.SearchInts[3];
            int? specSubGroupRuleID2 = domainObject.SearchInts[4];
            int? specGroupRuleID2 = domainObject.SearchInts[5];
            int? specID2 = domainObject.SearchInts[6];
            int? displayOrder2 = domainObject.SearchInts[7];
            int? pageIndex = domainObject.SearchInts[8];
            int? pageSize = domainObject.SearchInts[9];

            string specSubGroupRuleIDOp = domainObject.SearchStrings[0];
            string specGroupRuleIDOp = domainObject.SearchStrings[1];
            string specIDOp = domainObject.SearchStrings[2];
            string displayOrderOp = domainObject.SearchStrings[3];
            string sortList = domainObject.SearchStrings[4];

            // The arguments are positional and in a different order from the unpacking. The
            // SpecSubGroupRuleID comparison goes fourth, before displayOrder, and the other three
            // comparisons follow it. Keep this order in step with the parameters of
            // GetSpecSubGroupRuleSearch when changing either.
            return repository.GetSpecSubGroupRuleSearch(specSubGroupRuleID, specGroupRuleID, specID,
                SearchHelper.StringOp(specSubGroupRuleID2, specSubGroupRuleIDOp),
                displayOrder,
                SearchHelper.StringOp(specGroupRuleID2, specGroupRuleIDOp),
                SearchHelper.StringOp(specID2, specIDOp),
                SearchHelper.StringOp(displayOrder2, displayOrderOp),
                pageIndex,
                pageSize,
                sortList);
        }

        #endregion
    }
}
