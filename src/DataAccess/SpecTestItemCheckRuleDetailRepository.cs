/*
 * Reads and writes SpecTestItemCheckRuleDetail records whose key column is
 * SpecTestItemCheckRuleDetailID. All methods forward to inherited
 * Repository<SpecTestItemCheckRuleDetail> helpers. Only the search renames some arguments before
 * passing them, so that they arrive under column names.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecTestItemCheckRuleDetailRepository : Repository<SpecTestItemCheckRuleDetail>
    {
        public SpecTestItemCheckRuleDetailRepository(string databaseName) : base(databaseName, "SpecTestItemCheckRuleDetailID")
        {
        }

        public List<SpecTestItemCheckRuleDetail> GetAllFromSpecTestItemCheckRuleDetail()
        {
            return GetAll();
        }

        public List<SpecTestItemCheckRuleDetail> GetManySpecTestItemCheckRuleDetailByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecTestItemCheckRuleDetail GetSpecTestItemCheckRuleDetailBySpecTestItemCheckRuleDetailID(int specTestItemCheckRuleDetailID)
        {
            return GetOne(specTestItemCheckRuleDetailID);
        }

        /// <summary>
        /// extraFilter1, extraFilter2 name no column of SpecTestItemCheckRuleDetail, so they filter nothing.
        /// </summary>
        public List<SpecTestItemCheckRuleDetail> GetSpecTestItemCheckRuleDetailSearch(int? iD, int? specTestItemCheckRuleID, int? specID, short? arg3, string operatorBitwise, string source, string fieldName, string operatorText, string operand, string condition, string equation, string comment, int? flags, int? extraFilter1, int? extraFilter2, string actionRequired)
        {
            // iD, arg3 and operatorText are renamed to SpecTestItemCheckRuleDetailID, DisplayOrder
            // and Operator, so those values reach Search under those names. For example, iD 7
            // becomes SpecTestItemCheckRuleDetailID 7. Every other property keeps its parameter
            // name.
            return Search(new { SpecTestItemCheckRuleDetailID = iD, specTestItemCheckRuleID, specID, DisplayOrder = arg3, operatorBitwise, source, fieldName, Operator = operatorText, operand, condition, equation, comment, flags, extraFilter1, extraFilter2, actionRequired });
        }

        public List<SpecTestItemCheckRuleDetail> ProcessManySpecTestItemCheckRuleDetailXML(string xml)
        {
            // The XML batch is passed to ProcessXML unchanged.
            return ProcessXML(xml);
        }
    }
}
