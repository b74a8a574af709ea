using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecElementRuleExpressionRepository : Repository<SpecElementRuleExpression>
    {
        public SpecElementRuleExpressionRepository(string databaseName) : base(databaseName, "SpecElementRuleExpressionID")
        {
        }

        public List<SpecElementRuleExpression> GetAllFromSpecElementRuleExpression()
        {
            return GetAll();
        }

        public List<SpecElementRuleExpression> GetManySpecElementRuleExpressionByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecElementRuleExpression GetSpecElementRuleExpressionBySpecElementRuleExpressionID(int specElementRuleExpressionID)
        {
            return GetOne(specElementRuleExpressionID);
        }

        /// <summary>
        /// rs_SpecElementRuleExpressionID, rs_SpecSubGroupRuleID, rs_SpecGroupRuleID, rs_SpecID, rs_SpecElementRuleID, rs_DisplayOrder, rs_ColumnID, rs_ColumnStr, rs_OperatorStr, rs_OperandStr, rs_OperatorBitwise, rs_ActionRequired, rs_ActionRequiredStr name no column of SpecElementRuleExpression, so they filter nothing.
        /// </summary>
        public List<SpecElementRuleExpression> GetSpecElementRuleExpressionSearch(int? rs_SpecElementRuleExpressionID, int? rs_SpecSubGroupRuleID, int? rs_SpecGroupRuleID, int? rs_SpecID, int? rs_SpecElementRuleID, short? rs_DisplayOrder, int? rs_ColumnID, string rs_ColumnStr, string rs_OperatorStr, string rs_OperandStr, int? rs_OperatorBitwise, int? rs_ActionRequired, string rs_ActionRequiredStr)
        {
            return Search(new { rs_SpecElementRuleExpressionID, rs_SpecSubGroupRuleID, rs_SpecGroupRuleID, rs_SpecID, rs_SpecElementRuleID, rs_DisplayOrder, rs_ColumnID, rs_ColumnStr, rs_OperatorStr, rs_OperandStr, rs_OperatorBitwise, rs_ActionRequired, rs_ActionRequiredStr });
        }

        public List<SpecElementRuleExpression> ProcessManySpecElementRuleExpressionXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
