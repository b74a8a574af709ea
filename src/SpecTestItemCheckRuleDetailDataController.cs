/*
 * Provides data access for SpecTestItemCheckRuleDetail records by forwarding each call to one
 * static SpecTestItemCheckRuleDetailRepository shared by all controller instances. Single-item
 * methods make one repository call, and list methods repeat that call for each element in input
 * order. The batch XML method flattens all items into one XML string for a single repository call.
 * Search maps positional slots of a WCFSearchParameter onto the repository's search arguments and
 * pairs integer slots with text values.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecTestItemCheckRuleDetailDataController : IDALDataController<SpecTestItemCheckRuleDetail>
    {
        /// <summary>
        /// One instance serves the whole class and is created by the static constructor below
        /// before any member runs.
        /// </summary>
        private static SpecTestItemCheckRuleDetailRepository repository;
        
        /// <summary>
        /// Runs once per application domain; an exception here leaves the type unusable and
        /// surfaces as TypeInitializationException.
        /// </summary>
        static SpecTestItemCheckRuleDetailDataController()
        {
            repository = new SpecTestItemCheckRuleDetailRepository("Oblavan");
        }

        public SpecTestItemCheckRuleDetail GetOne(int iD)
        {
            return repository.GetSpecTestItemCheckRuleDetailBySpecTestItemCheckRuleDetailID(iD);
        }

        /// <summary>
        /// A null list throws, and an empty list returns an empty list without touching the
        /// repository. Lookups run one per id in order, so a duplicate id appears twice in the
        /// result.
        /// </summary>
        public List<SpecTestItemCheckRuleDetail> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecTestItemCheckRuleDetail.GetMany.");
            }

            List<SpecTestItemCheckRuleDetail> items = new List<SpecTestItemCheckRuleDetail>();

            foreach (int id in iD)
            {
                items.Add(repository.GetSpecTestItemCheckRuleDetailBySpecTestItemCheckRuleDetailID(id));
            }

            return items;
        }
      
        public List<SpecTestItemCheckRuleDetail> GetAll()
        {
            return repository.GetAllFromSpecTestItemCheckRuleDetail();
        }

        /// <summary>
        /// Hands back the object it received, not a re-read copy, so the caller holds the same
        /// reference that Add was given.
        /// </summary>
        public SpecTestItemCheckRuleDetail InsertOne(SpecTestItemCheckRuleDetail domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Each item goes to Add separately. An exception stops the loop, and the items before it
        /// have already been added.
        /// </summary>
        public List<SpecTestItemCheckRuleDetail> InsertMany(List<SpecTestItemCheckRuleDetail> domainObject)
        {
            List<SpecTestItemCheckRuleDetail> items = new List<SpecTestItemCheckRuleDetail>();

            foreach (SpecTestItemCheckRuleDetail item in domainObject)
            {
                repository.Add(item);
                items.Add(item);
            }

            return items;
        }

        public void UpdateOne(SpecTestItemCheckRuleDetail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SpecTestItemCheckRuleDetail> domainObject)
        {
            foreach (SpecTestItemCheckRuleDetail item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Removal is keyed on SpecTestItemCheckRuleDetailID alone.
        /// </summary>
        public void DeleteOne(SpecTestItemCheckRuleDetail domainObject)
        {
            repository.Remove(domainObject.SpecTestItemCheckRuleDetailID);
        }

        public void DeleteMany(List<SpecTestItemCheckRuleDetail> domainObject)
        {
            foreach (SpecTestItemCheckRuleDetail item in domainObject)
            {
                repository.Remove(item.SpecTestItemCheckRuleDetailID);
            }
        }

        /// <summary>
        /// Builds a SpecTestItemCheckRuleDetails root with one child element per item, then passes
        /// the text to the repository once. The ids and SpecID are written as plain numbers. A null
        /// DisplayOrder, Flags or timestamp becomes an empty element, so DisplayOrder 2 gives
        /// &lt;DisplayOrder&gt;2&lt;/DisplayOrder&gt; while null gives
        /// &lt;DisplayOrder&gt;&lt;/DisplayOrder&gt;.
        /// </summary>
        public List<SpecTestItemCheckRuleDetail> ProcessManySpecTestItemCheckRuleDetailXML(List<SpecTestItemCheckRuleDetail> items)
        {
            StringBuilder strItemXML = new StringBuilder("<SpecTestItemCheckRuleDetails>");
            foreach (SpecTestItemCheckRuleDetail item in items)
            {
                strItemXML.AppendLine("<SpecTestItemCheckRuleDetail>");
                strItemXML.AppendLine("<SpecTestItemCheckRuleDetailID>" + item.SpecTestItemCheckRuleDetailID.ToString() + "</SpecTestItemCheckRuleDetailID>");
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
                // The eight text fields from OperatorBitwise to Comment each go through
                // Global.ReplaceSepciaCharacterXML before being written.
                strItemXML.AppendLine("<OperatorBitwise>" + Global.ReplaceSepciaCharacterXML(item.OperatorBitwise) + "</OperatorBitwise>");
                strItemXML.AppendLine("<Source>" + Global.ReplaceSepciaCharacterXML(item.Source) + "</Source>");
                strItemXML.AppendLine("<FieldName>" + Global.ReplaceSepciaCharacterXML(item.FieldName) + "</FieldName>");
                strItemXML.AppendLine("<Operator>" + Global.ReplaceSepciaCharacterXML(item.Operator) + "</Operator>");
                strItemXML.AppendLine("<Operand>" + Global.ReplaceSepciaCharacterXML(item.Operand) + "</Operand>");
                strItemXML.AppendLine("<Condition>" + Global.ReplaceSepciaCharacterXML(item.Condition) + "</Condition>");
                strItemXML.AppendLine("<Equation>" + Global.ReplaceSepciaCharacterXML(item.Equation) + "</Equation>");
                strItemXML.AppendLine("<Comment>" + Global.ReplaceSepciaCharacterXML(item.Comment) + "</Comment>");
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
                    // A 12-hour clock with a designator, so 09:30:00 in the evening is written as
                    // "09:30:00 PM". The designator follows the invariant culture.
                    strItemXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                // In this class LastUpdatedOn is written before LastUpdatedBy, the reverse of the
                // order in the other controllers; the timestamp uses the same 12-hour pattern as
                // CreatedOn.
                if (!item.LastUpdatedOn.HasValue)
                {
                    strItemXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    strItemXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                strItemXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // A null or empty ActionRequired yields an empty element; only non-empty text goes
                // through the replacement helper.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    strItemXML.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    strItemXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                strItemXML.AppendLine("</SpecTestItemCheckRuleDetail>");
            }
            strItemXML.AppendLine("</SpecTestItemCheckRuleDetails>");

            return repository.ProcessManySpecTestItemCheckRuleDetailXML(strItemXML.ToString());
        }

        /// <summary>
        /// Expects at least fifteen SearchInts and nine SearchStrings, or the indexing throws.
        /// SearchInts[5] to SearchInts[12] are paired in order by SearchHelper.StringOp with
        /// SearchStrings[0] to SearchStrings[7], so SearchInts[7] goes with SearchStrings[2] for
        /// FieldName.
        /// </summary>
        public List<SpecTestItemCheckRuleDetail> Search(WCFSearchParameter domainObject)
        {
            int? iD = domainObject.SearchInts[0];
            int? specTestItemCheckRuleID = domainObject.SearchInts[1];
            int? specID = domainObject.SearchInts[2];
            int? displayOrder = domainObject.SearchInts[3];
            int? flags = domainObject.SearchInts[4];
            int? operatorBitwiseOp = domainObject.SearchInts[5];
            int? sourceOp = domainObject.SearchInts[6];
            int? fieldNameOp = domainObject.SearchInts[7];
            int? operatorOp = domainObject.SearchInts[8];
            int? operandOp = domainObject.SearchInts[9];
            int? conditionOp = domainObject.SearchInts[10];
            int? equationOp = domainObject.SearchInts[11];
            int? commentOp = domainObject.SearchInts[12];
            // Slots 13 and 14 pass straight to the repository as the two arguments after flags.
            int? extraFilter1 = domainObject.SearchInts[13];
            int? extraFilter2 = domainObject.SearchInts[14];
            string operatorBitwise = domainObject.SearchStrings[0];
            string source = domainObject.SearchStrings[1];
            string fieldName = domainObject.SearchStrings[2];
            string operatorText = domainObject.SearchStrings[3];
            string operand = domainObject.SearchStrings[4];
            string condition = domainObject.SearchStrings[5];
            string equation = domainObject.SearchStrings[6];
            string comment = domainObject.SearchStrings[7];
            string actionRequired = domainObject.SearchStrings[8];
            // DisplayOrder becomes short? for the repository and null stays null. In an unchecked
            // context an out-of-range value such as 70000 wraps to 4464.
            return repository.GetSpecTestItemCheckRuleDetailSearch(iD,specTestItemCheckRuleID,specID,displayOrder.HasValue ? (short?)displayOrder.Value : null
                                        ,SearchHelper.StringOp(operatorBitwiseOp,operatorBitwise),SearchHelper.StringOp(sourceOp,source),SearchHelper.StringOp(fieldNameOp,fieldName),SearchHelper.StringOp(operatorOp,operatorText),SearchHelper.StringOp(operandOp,operand),SearchHelper.StringOp(conditionOp,condition),SearchHelper.StringOp(equationOp,equation),SearchHelper.StringOp(commentOp,comment),flags,extraFilter1,extraFilter2,actionRequired);
        }

        /// <summary>
        /// Rejects a null or empty XML string with an exception. Otherwise it forwards the XML with
        /// the enum member's name as text, so a member named X is sent as "X".
        /// </summary>
        public List<SpecTestItemCheckRuleDetail> GetManyByIDs(string strXMLIDs, SpecTestItemCheckRuleDetailGetMany FieldName)
        {
            if (String.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecDataController.GetManyByIDS.");
            }
            return repository.GetManySpecTestItemCheckRuleDetailByIDs(strXMLIDs, FieldName.ToString());
        }
    }
}
