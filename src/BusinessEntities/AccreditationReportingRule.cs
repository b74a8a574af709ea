/*
 * Holds a named reporting rule whose AccreditationBodyID is int?, the same type as
 * AccreditationBody's key, so a rule can carry that ID or none.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AccreditationReportingRule
    {
        public int? AccreditationBodyID { get; set; }
        public int AccreditationReportingRuleID { get; set; }
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// As a short?, DivisionID only fits values from -32768 to 32767.
        /// </summary>
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public decimal? MinReportThreshold { get; set; }
        public string RuleName { get; set; }
    }
}
