/*
 * Reads and writes SpecSubGroupRule records whose key column is SpecSubGroupRuleID. Each method
 * forwards to a single inherited Repository<SpecSubGroupRule> helper, so the base class decides
 * how XML value lists, searches and XML batches are handled.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecSubGroupRuleRepository : Repository<SpecSubGroupRule>
    {
        public SpecSubGroupRuleRepository(string databaseName) : base(databaseName, "SpecSubGroupRuleID")
        {
        }

        public List<SpecSubGroupRule> GetAllFromSpecSubGroupRule()
        {
            return GetAll();
        }

        public List<SpecSubGroupRule> GetManySpecSubGroupRuleByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecSubGroupRule GetSpecSubGroupRuleBySpecSubGroupRuleID(int specSubGroupRuleID)
        {
            return GetOne(specSubGroupRuleID);
        }

        /// <summary>
        /// pageIndex, pageSize, sortList name no column of SpecSubGroupRule, so they filter nothing.
        /// </summary>
        public List<SpecSubGroupRule> GetSpecSubGroupRuleSearch(int? specSubGroupRuleID, int? specGroupRuleID, int? specID, string specSubGroupRuleIDOp, short? displayOrder, string specGroupRuleIDOp, string specIDOp, string displayOrderOp, int? pageIndex, int? pageSize, string sortList)
        {
            // The properties keep their parameter names, so Search matches specSubGroupRuleID,
            // specGroupRuleID, specID and displayOrder by those names. Each ...Op string is passed
            // along beside its value.
            return Search(new { specSubGroupRuleID, specGroupRuleID, specID, specSubGroupRuleIDOp, displayOrder, specGroupRuleIDOp, specIDOp, displayOrderOp, pageIndex, pageSize, sortList });
        }

        public List<SpecSubGroupRule> ProcessManySpecSubGroupRuleXML(string xml)
        {
            // The caller's XML goes to ProcessXML as it is, and the resulting records are
            // returned.
            return ProcessXML(xml);
        }
    }
}
