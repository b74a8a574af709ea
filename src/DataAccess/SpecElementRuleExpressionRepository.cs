/*
 * Reads, searches and loads from XML SpecElementRuleExpression rows through inherited Repository
 * calls keyed on SpecElementRuleExpressionID; each method forwards to one base call.
 */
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

        /// <summary>
        /// The two strings reach GetManyByField in the order xmlFields, searchField.
        /// </summary>
        public List<SpecElementRuleExpression> GetManySpecElementRuleExpressionByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecElementRuleExpression GetSpecElementRuleExpressionBySpecElementRuleExpressionID(int specElementRuleExpressionID)
        {
            return GetOne(specElementRuleExpressionID);
        }

        /// <summary>
        /// rs_ColumnStr, rs_OperatorBitwise, rs_ActionRequired, rs_ActionRequiredStr name no column of SpecElementRuleExpression, so they filter nothing.
        /// </summary>
        public List<SpecElementRuleExpression> GetSpecElementRuleExpressionSearch(int? specElementRuleExpressionID, int? specSubGroupRuleID, int? specGroupRuleID, int? specID, int? specElementRuleID, short? displayOrder, int? columnID, string rs_ColumnStr, string @operator, string operand, int? rs_OperatorBitwise, int? rs_ActionRequired, string rs_ActionRequiredStr)
        {
            // The @ lets the keyword operator serve as a parameter name. The anonymous property
            // Search receives is named operator, without the @. The other twelve values go by
            // their own names, with unset ones sent as null.
            return Search(new { specElementRuleExpressionID, specSubGroupRuleID, specGroupRuleID, specID, specElementRuleID, displayOrder, columnID, rs_ColumnStr, @operator, operand, rs_OperatorBitwise, rs_ActionRequired, rs_ActionRequiredStr });
        }

        /// <summary>
        /// The XML string is passed unchanged to ProcessXML, and its list is returned.
        /// </summary>
        public List<SpecElementRuleExpression> ProcessManySpecElementRuleExpressionXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
