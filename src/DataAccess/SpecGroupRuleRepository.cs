/*
 * Reads, searches and loads from XML SpecGroupRule rows through inherited Repository calls keyed
 * on SpecGroupRuleID; each method forwards to one base call.
 */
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

        /// <summary>
        /// The two strings reach GetManyByField in the order xmlFields, searchField.
        /// </summary>
        public List<SpecGroupRule> GetManySpecGroupRuleByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecGroupRule GetSpecGroupRuleBySpecGroupRuleID(int specGroupRuleID)
        {
            return GetOne(specGroupRuleID);
        }

        /// <summary>
        /// rs_ActionRequired, rs_ActionRequiredStr name no column of SpecGroupRule, so they filter nothing.
        /// </summary>
        public List<SpecGroupRule> GetSpecGroupRuleSearch(int? specGroupRuleID, int? specID, string name, short? displayOrder, int? flags, int? rs_ActionRequired, string rs_ActionRequiredStr)
        {
            // The seven values reach Search as same-named properties; displayOrder is a short?,
            // and unset values are sent as null.
            return Search(new { specGroupRuleID, specID, name, displayOrder, flags, rs_ActionRequired, rs_ActionRequiredStr });
        }

        /// <summary>
        /// The XML string is passed unchanged to ProcessXML, and its list is returned.
        /// </summary>
        public List<SpecGroupRule> ProcessManySpecGroupRuleXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
