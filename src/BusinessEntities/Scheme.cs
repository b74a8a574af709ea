/*
 * Holds one scheme record as plain auto-properties with no logic, so nothing is checked or derived
 * when a value is set. Apart from SchemeID, every value-typed member is nullable, so an absent
 * value reads as null instead of zero or false.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Scheme
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string CostCode { get; set; }
        public int? CostItemID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DigestCode { get; set; }
        /// <summary>
        /// ETV and HTV each sit beside a separate unit string, and the decimal alone carries no
        /// unit; Variation has no unit member beside it.
        /// </summary>
        public decimal? ETV { get; set; }
        public string ETVUnit { get; set; }
        public string ExternalSystemID { get; set; }
        public int? Flags { get; set; }
        public decimal? HTV { get; set; }
        public string HTVUnit { get; set; }
        public int? LabSectionID { get; set; }
        public string LabelAbbr { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public int? ParentID { get; set; }
        public string ReportedName { get; set; }
        public string SchemeDescription { get; set; }
        /// <summary>
        /// This is not nullable, so an instance built without setting it carries 0 here.
        /// </summary>
        public int SchemeID { get; set; }
        public string SchemeName { get; set; }
        public string StandardRevNo { get; set; }
        public decimal? Variation { get; set; }
        public string VersionNo { get; set; }
        public string VersionStatus { get; set; }
    }
}
