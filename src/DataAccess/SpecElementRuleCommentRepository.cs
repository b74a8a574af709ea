/*
 * Reads, searches and loads from XML SpecElementRuleComment rows through inherited Repository
 * calls keyed on SpecElementRuleCommentID; each method only forwards to a single base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecElementRuleCommentRepository : Repository<SpecElementRuleComment>
    {
        public SpecElementRuleCommentRepository(string databaseName) : base(databaseName, "SpecElementRuleCommentID")
        {
        }

        public List<SpecElementRuleComment> GetAllFromSpecElementRuleComment()
        {
            return GetAll();
        }

        /// <summary>
        /// The two strings reach GetManyByField in the order xmlFields, searchField.
        /// </summary>
        public List<SpecElementRuleComment> GetManySpecElementRuleCommentByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecElementRuleComment GetSpecElementRuleCommentBySpecElementRuleCommentID(int specElementRuleCommentID)
        {
            return GetOne(specElementRuleCommentID);
        }

        /// <summary>
        /// The twelve values, from specSubGroupRuleID to actionRequired, reach Search as same-named
        /// properties, with unset ones sent as null; flags is a short? here.
        /// </summary>
        public List<SpecElementRuleComment> GetSpecElementRuleCommentSearch(int? specSubGroupRuleID, int? specGroupRuleID, int? specID, int? specElementRuleID, int? displayOrderOp, short? flags, string condition, string comment, string conditionColour, int? createdByOp, int? lastUpdatedByOp, string actionRequired)
        {
            return Search(new { specSubGroupRuleID, specGroupRuleID, specID, specElementRuleID, displayOrderOp, flags, condition, comment, conditionColour, createdByOp, lastUpdatedByOp, actionRequired });
        }

        /// <summary>
        /// The XML string is passed unchanged to ProcessXML, and its list is returned.
        /// </summary>
        public List<SpecElementRuleComment> ProcessManySpecElementRuleCommentXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
