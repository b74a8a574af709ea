/*
 * Reads SpecRule records whose key column is SpecRuleID. Each public method hands its arguments
 * straight to one inherited Repository<SpecRule> helper and adds no logic, so lookups, field
 * matches and searches behave as the base class defines them.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecRuleRepository : Repository<SpecRule>
    {
        public SpecRuleRepository(string databaseName) : base(databaseName, "SpecRuleID")
        {
        }

        public List<SpecRule> GetAllFromSpecRule()
        {
            return GetAll();
        }

        public List<SpecRule> GetManySpecRuleByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecRule GetSpecRuleBySpecRuleID(int specRuleID)
        {
            return GetOne(specRuleID);
        }

        /// <summary>
        /// productionGroupID, productionSubgroupID, productionGroupIDOp, productionSubgroupIDOp, pageIndex, pageSize, sortList name no column of SpecRule, so they filter nothing.
        /// </summary>
        public List<SpecRule> GetSpecRuleSearch(int? specRuleID, int? specID, int? productionGroupID, int? productionSubgroupID, string specRuleIDOp, string specIDOp, string productionGroupIDOp, string productionSubgroupIDOp, int? pageIndex, int? pageSize, string sortList)
        {
            // The anonymous object takes its property names from the parameter names, so renaming
            // a parameter changes the name Search receives. Each ...Op string travels as its own
            // property beside the value it goes with.
            return Search(new { specRuleID, specID, productionGroupID, productionSubgroupID, specRuleIDOp, specIDOp, productionGroupIDOp, productionSubgroupIDOp, pageIndex, pageSize, sortList });
        }
    }
}
