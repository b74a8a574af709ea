using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecGroupRuleRepository : Repository<SpecGroupRule>
    {
        public SpecGroupRuleRepository(string databaseName) : base(databaseName, "SpecGroupRuleID")
        {
        }

        public List<SpecGroupRule> GetAllFromSpecGroupRule()
        {
            return GetAll();
        }

        public List<SpecGroupRule> GetManySpecGroupRuleByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecGroupRule GetSpecGroupRuleBySpecGroupRuleID(int specGroupRuleID)
        {
            return GetOne(specGroupRuleID);
        }

        /// <summary>
        /// rs_SpecGroupRuleID, rs_SpecID, rs_NameStr, rs_DisplayOrder, rs_Flags, rs_ActionRequired, rs_ActionRequiredStr name no column of SpecGroupRule, so they filter nothing.
        /// </summary>
        public List<SpecGroupRule> GetSpecGroupRuleSearch(int? rs_SpecGroupRuleID, int? rs_SpecID, string rs_NameStr, short? rs_DisplayOrder, int? rs_Flags, int? rs_ActionRequired, string rs_ActionRequiredStr)
        {
            return Search(new { rs_SpecGroupRuleID, rs_SpecID, rs_NameStr, rs_DisplayOrder, rs_Flags, rs_ActionRequired, rs_ActionRequiredStr });
        }

        public List<SpecGroupRule> ProcessManySpecGroupRuleXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
