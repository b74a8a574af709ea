/*
 * Serves SpecSampleCheckRule records through one static repository and uses the same
 * one-call-per-item pattern for list operations. The batch path,
 * ProcessManySpecSampleCheckRuleXML, writes a whole list into a single XML string with one child
 * element per record. It hands that string to the repository in one call and returns whatever list
 * the repository produces. Search unpacks a longer positional parameter than the other
 * controllers, with an object slot for the active filter and four separate flag comparisons.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecSampleCheckRuleDataController : IDALDataController<SpecSampleCheckRule>
    {

        // Instantiate repository
        static SpecSampleCheckRuleRepository repository = new SpecSampleCheckRuleRepository("Oblavan");

        #region IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.SpecSampleCheckRule> Members

        public SpecSampleCheckRule GetOne(int iD)
        {

            return repository.GetSpecSampleCheckRuleBySpecSampleCheckRuleID(iD);
        }

        /// <summary>
        /// A null list throws. Otherwise there is one repository lookup per ID, in input order,
        /// with duplicates fetched again.
        /// </summary>
        public List<SpecSampleCheckRule> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecSampleCheckRule.GetMany.");
            }
            var specSampleCheckRuleItems = new List<SpecSampleCheckRule>();
            foreach (int i in iD)
            {
                specSampleCheckRuleItems.Add(repository.GetSpecSampleCheckRuleBySpecSampleCheckRuleID(i));
            }
            return specSampleCheckRuleItems;

        }

        public List<SpecSampleCheckRule> GetAll()
        {
            return repository.GetAllFromSpecSampleCheckRule();
        }

        public SpecSampleCheckRule InsertOne(SpecSampleCheckRule domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns a new list of the same instances after adding each one. A failure partway
        /// through leaves the earlier adds in place.
        /// </summary>
        public List<SpecSampleCheckRule> InsertMany(List<SpecSampleCheckRule> domainObject)
        {
            List<SpecSampleCheckRule> specSampleCheckRuleItems = new List<SpecSampleCheckRule>();
            foreach (SpecSampleCheckRule item in domainObject)
            {
                repository.Add(item);
                specSampleCheckRuleItems.Add(item);
            }
            return specSampleCheckRuleItems;
        }

        public void UpdateOne(SpecSampleCheckRule domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SpecSampleCheckRule> domainObject)
        {
            foreach (SpecSampleCheckRule item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(SpecSampleCheckRule domainObject)
        {
            repository.Remove(domainObject.SpecSampleCheckRuleID);
        }

        public void DeleteMany(List<SpecSampleCheckRule> domainObject)
        {
            foreach (SpecSampleCheckRule item in domainObject)
            {
                repository.Remove(item.SpecSampleCheckRuleID);
            }
        }

        /// <summary>
        /// Builds the batch XML by hand. A null list throws at the foreach, while an empty list
        /// still yields just the root start and end tags and is sent to the repository. The
        /// repository receives only this text, so the element names and value formats written here
        /// are all it has to work with.
        /// </summary>
        public List<SpecSampleCheckRule> ProcessManySpecSampleCheckRuleXML(List<SpecSampleCheckRule> items)
        {
            StringBuilder sXMLIDs = new StringBuilder("<SpecSampleCheckRules>");
            foreach (SpecSampleCheckRule item in items)
            {
                sXMLIDs.AppendLine("<SpecSampleCheckRule>");
                // IDs are written with plain ToString and no escaping, unlike the text fields
                // below.
                sXMLIDs.AppendLine("<SpecSampleCheckRuleID>" + item.SpecSampleCheckRuleID.ToString() + "</SpecSampleCheckRuleID>");
                sXMLIDs.AppendLine("<SpecID>" + item.SpecID.ToString() + "</SpecID>");
                // A nullable number that is unset becomes an empty element. A missing value is
                // therefore sent as <DisplayOrder></DisplayOrder> rather than left out or written
                // as zero.
                if (!(item.DisplayOrder.HasValue))
                {
                    sXMLIDs.AppendLine("<DisplayOrder></DisplayOrder>");
                }
                else
                {
                    sXMLIDs.AppendLine("<DisplayOrder>" + item.DisplayOrder.Value.ToString() + "</DisplayOrder>");
                }
                if (!(item.Occurance.HasValue))
                {
                    sXMLIDs.AppendLine("<Occurance></Occurance>");
                }
                else
                {
                    sXMLIDs.AppendLine("<Occurance>" + item.Occurance.Value.ToString() + "</Occurance>");
                }
                // Each free-text field passes through Global.ReplaceSepciaCharacterXML before it
                // is embedded between its tags. A null value gets whatever that helper returns for
                // null.
                sXMLIDs.AppendLine("<FieldName>" + Global.ReplaceSepciaCharacterXML(item.FieldName) + "</FieldName>");
                sXMLIDs.AppendLine("<Operator>" + Global.ReplaceSepciaCharacterXML(item.Operator) + "</Operator>");
                sXMLIDs.AppendLine("<Operand>" + Global.ReplaceSepciaCharacterXML(item.Operand) + "</Operand>");
                sXMLIDs.AppendLine("<Condition>" + Global.ReplaceSepciaCharacterXML(item.Condition) + "</Condition>");
                sXMLIDs.AppendLine("<Comment>" + Global.ReplaceSepciaCharacterXML(item.Comment) + "</Comment>");
                sXMLIDs.AppendLine("<Action>" + Global.ReplaceSepciaCharacterXML(item.Action) + "</Action>");
                sXMLIDs.AppendLine("<ActionType>" + Global.ReplaceSepciaCharacterXML(item.ActionType) + "</ActionType>");
                sXMLIDs.AppendLine("<Equation>" + Global.ReplaceSepciaCharacterXML(item.Equation) + "</Equation>");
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
                    // The "hh" and "tt" parts give a 12-hour clock with the invariant culture's
                    // AM/PM designator. For example, 14:05:09 is written as 02:05:09 PM, and the
                    // reader of this XML must parse it that way.
                    sXMLIDs.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sXMLIDs.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!(item.LastUpdatedOn.HasValue))
                {
                    sXMLIDs.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Uses the same format string and culture as CreatedOn, so both timestamps
                    // share one layout.
                    sXMLIDs.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                // Written with its own ToString, with no escaping and no null branch.
                sXMLIDs.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                // Unlike the other text fields, ActionRequired is checked first. Null and empty
                // both give an empty element without calling the helper.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    sXMLIDs.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sXMLIDs.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sXMLIDs.AppendLine("</SpecSampleCheckRule>");
            }
            sXMLIDs.AppendLine("</SpecSampleCheckRules>");

            // The returned list comes from the repository, not from the items passed in.
            return repository.ProcessManySpecSampleCheckRuleXML(sXMLIDs.ToString());
        }

        /// <summary>
        /// Needs at least 1 SearchObjects entry, 15 SearchInts and 9 SearchStrings.
        /// SearchObjects[0] is unboxed to bool?, so it must be null or a boxed bool, or the cast
        /// throws.
        /// </summary>
        public List<SpecSampleCheckRule> Search(WCFSearchParameter domainObject)
        {
            // Unpack standard parameter
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? specSampleCheckRuleID = domainObject.SearchInts[0];
            int? specID = domainObject.SearchInts[1];
            // This is an explicit narrowing from int? to short?. Null stays null, but a value
            // outside short's range does not survive: in an unchecked context 40000 becomes
            // -25536.
            short? displayOrder = (short?)domainObject.SearchInts[2];
            int? occurance = domainObject.SearchInts[3];
            int? flags = domainObject.SearchInts[4];
            // Indices 5-12 are second values for comparisons. flags2 pairs with flagsOp at string
            // 4, and flags3-5 pair with strings 5-7.
            int? specSampleCheckRuleID2 = domainObject.SearchInts[5];
            int? specID2 = domainObject.SearchInts[6];
            int? displayOrder2 = domainObject.SearchInts[7];
            int? occurance2 = domainObject.SearchInts[8];
            int? flags2 = domainObject.SearchInts[9];
            int? flags3 = domainObject.SearchInts[10];
            int? flags4 = domainObject.SearchInts[11];
            int? flags5 = domainObject.SearchInts[12];
            // Paging comes last, at 13 and 14, after all the comparison slots.
            int? pageIndex = domainObject.SearchInts[13];
            int? pageSize = domainObject.SearchInts[14];

            string specSampleCheckRuleIDOp = domainObject.SearchStrings[0];
            string specIDOp = domainObject.SearchStrings[1];
            string displayOrderOp = domainObject.SearchStrings[2];
            string occuranceOp = domainObject.SearchStrings[3];
            string flagsOp = domainObject.SearchStrings[4];
            string flags3Op = domainObject.SearchStrings[5];
            string flags4Op = domainObject.SearchStrings[6];
            string flags5Op = domainObject.SearchStrings[7];
            string sortList = domainObject.SearchStrings[8];

            // Arguments are positional: the four plain filters, then the eight StringOp results,
            // then the plain flags value, active, paging and sort. flags from index 4 is passed
            // unpaired, apart from the four StringOp flag comparisons.
            return repository.GetSpecSampleCheckRuleSearch(specSampleCheckRuleID, specID, displayOrder, occurance,
                SearchHelper.StringOp(specSampleCheckRuleID2, specSampleCheckRuleIDOp),
                SearchHelper.StringOp(specID2, specIDOp),
                SearchHelper.StringOp(displayOrder2, displayOrderOp),
                SearchHelper.StringOp(occurance2, occuranceOp),
                SearchHelper.StringOp(flags2, flagsOp),
                SearchHelper.StringOp(flags3, flags3Op),
                SearchHelper.StringOp(flags4, flags4Op),
                SearchHelper.StringOp(flags5, flags5Op),
                flags, active, pageIndex, pageSize, sortList);
        }

        /// <summary>
        /// Rejects null or empty XML before calling the repository, and FieldName is passed on as
        /// its ToString() text.
        /// </summary>
        public List<SpecSampleCheckRule> GetManyByIDs(string strXMLIDs, SpecSampleCheckRuleGetMany FieldName)
        {
            if (String.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecDataController.GetManyByIDS.");
            }
            return repository.GetManySpecSampleCheckRuleByIDs(strXMLIDs, FieldName.ToString());
        }

        #endregion
    }
}
