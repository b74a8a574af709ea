/*
 * Holds one row. SQCActionRuleID and SQCActionID are nullable ints of the same type as those
 * classes' keys, and Expression is unparsed text. Sequence is a nullable int, so ordering items
 * needs a rule for nulls.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SQCActionRuleItem
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? DataPointTypeID { get; set; }
        public string Expression { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? SQCActionID { get; set; }
        public int? SQCActionRuleID { get; set; }
        public int SQCActionRuleItemID { get; set; }
        public int? Sequence { get; set; }
    }
}
