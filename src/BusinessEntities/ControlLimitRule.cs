/*
 * Holds a rule under a control limit, linked by a long? ControlLimitID that matches ControlLimit's
 * long key. Operator is text and Value1 and Value2 are strings, and this class neither parses nor
 * applies them; EvaluartionOrder is an optional int.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ControlLimitRule
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public long? ControlLimitID { get; set; }
        public long ControlLimitRuleID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? EvaluartionOrder { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LimitTypeID { get; set; }
        public int? Operand { get; set; }
        public string Operator { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
    }
}
