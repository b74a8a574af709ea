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

        public List<SpecElementRuleComment> GetManySpecElementRuleCommentByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecElementRuleComment GetSpecElementRuleCommentBySpecElementRuleCommentID(int specElementRuleCommentID)
        {
            return GetOne(specElementRuleCommentID);
        }

        /// <summary>
        /// displayOrderOperator, createdByOperator, lastUpdatedByOperator name no column of SpecElementRuleComment, so they filter nothing.
        /// </summary>
        public List<SpecElementRuleComment> GetSpecElementRuleCommentSearch(int? specSubGroupRuleID, int? specGroupRuleID, int? specID, int? specElementRuleID, int? displayOrderOperator, short? flags, string condition, string comment, string conditionColour, int? createdByOperator, int? lastUpdatedByOperator, string actionRequired)
        {
            return Search(new { specSubGroupRuleID, specGroupRuleID, specID, specElementRuleID, displayOrderOperator, flags, condition, comment, conditionColour, createdByOperator, lastUpdatedByOperator, actionRequired });
        }

        public List<SpecElementRuleComment> ProcessManySpecElementRuleCommentXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
