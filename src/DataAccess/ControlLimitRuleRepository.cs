/*
 * Handles ControlLimitRule records through the generic Repository base, keyed on the long
 * ControlLimitRuleID. Its search and XML processing methods each make one base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ControlLimitRuleRepository : Repository<ControlLimitRule>
    {
        public ControlLimitRuleRepository(string databaseName) : base(databaseName, "ControlLimitRuleID")
        {
        }

        public List<ControlLimitRule> GetAllFromControlLimitRule()
        {
            return GetAll();
        }

        public ControlLimitRule GetControlLimitRuleByControlLimitRuleID(long controlLimitRuleID)
        {
            return GetOne(controlLimitRuleID);
        }

        /// <summary>
        /// beginPK, endPK, formCode_op, barCode_op name no column of ControlLimitRule, so they filter nothing.
        /// </summary>
        public List<ControlLimitRule> GetControlLimitRuleSearch(long? beginPK, long? endPK, short? limitTypeID, int? evaluartionOrder, string @operator, int? operand, string value1, string value2, bool? active, int? flags, int? formCode_op, int? barCode_op, string createdBy)
        {
            // The @ prefix only lets the C# keyword operator be used as an identifier, so the
            // property Search receives is named operator. Every other filter passes under its
            // parameter name exactly as written.
            return Search(new { beginPK, endPK, limitTypeID, evaluartionOrder, @operator, operand, value1, value2, active, flags, formCode_op, barCode_op, createdBy });
        }

        public List<ControlLimitRule> ProcessManyControlLimitRuleXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
