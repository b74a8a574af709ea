/*
 * Reads, searches and loads from XML SpecElementRule rows through inherited Repository calls keyed
 * on SpecElementRuleID; each method forwards to one base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecElementRuleRepository : Repository<SpecElementRule>
    {
        public SpecElementRuleRepository(string databaseName) : base(databaseName, "SpecElementRuleID")
        {
        }

        public List<SpecElementRule> GetAllFromSpecElementRule()
        {
            return GetAll();
        }

        /// <summary>
        /// The two strings reach GetManyByField in the order xmlFields, searchField.
        /// </summary>
        public List<SpecElementRule> GetManySpecElementRuleByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        /// <summary>
        /// The argument is matched against SpecElementRuleID, the key column given to the base
        /// constructor.
        /// </summary>
        public SpecElementRule GetSpecElementRuleBySpecElementRuleID(int specElementRuleID)
        {
            return GetOne(specElementRuleID);
        }

        /// <summary>
        /// rs_SpecElementRuleID, rs_SpecGroupRuleID, rs_SpecID, rs_SpecElementID, rs_DisplayOrder, isActive, isDeleted, rs_UpdateCondition, rs_UpdateComment, rs_ActionRequired name no column of SpecElementRule, so they filter nothing.
        /// </summary>
        public List<SpecElementRule> GetSpecElementRuleSearch(int? rs_SpecElementRuleID, int? rs_SpecGroupRuleID, int? rs_SpecID, int? rs_SpecElementID, short? rs_DisplayOrder, bool? isActive, bool? isDeleted, int? rs_UpdateCondition, int? rs_UpdateComment, string rs_ActionRequired)
        {
            // The ten values reach Search as same-named properties with the rs_ prefix included,
            // so a property is named, for example, rs_SpecID rather than SpecID.
            return Search(new { rs_SpecElementRuleID, rs_SpecGroupRuleID, rs_SpecID, rs_SpecElementID, rs_DisplayOrder, isActive, isDeleted, rs_UpdateCondition, rs_UpdateComment, rs_ActionRequired });
        }

        /// <summary>
        /// The XML string is passed unchanged to ProcessXML, and its list is returned.
        /// </summary>
        public List<SpecElementRule> ProcessManySpecElementRuleXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
