/*
 * Holds one spec element rule as plain get/set properties, tied by nullable int IDs to a spec, an
 * element and a group rule.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecElementRule
    {
        public string ActionRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? DisplayOrder { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? SpecElementID { get; set; }
        public int SpecElementRuleID { get; set; }
        /// <summary>
        /// Nullable, so a rule may carry no group rule at all.
        /// </summary>
        public int? SpecGroupRuleID { get; set; }
        public int? SpecID { get; set; }
        /// <summary>
        /// UpdateComment and UpdateCondition are bool?, each with three states: true, false, or
        /// null when never set.
        /// </summary>
        public bool? UpdateComment { get; set; }
        public bool? UpdateCondition { get; set; }
    }
}
