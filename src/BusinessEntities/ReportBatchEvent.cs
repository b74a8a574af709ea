/*
 * Holds one record's values in public auto-properties without logic. ReportBatchEventID is an int
 * and the only non-nullable member. EmailTemplateID and ReportingTemplateID are nullable ints.
 * RecordID is a nullable long here, unlike the string RecordID in PrecisionParameter and
 * ReportingTemplateDetail.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ReportBatchEvent
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string BelongsTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Description { get; set; }
        public short? DivisionID { get; set; }
        public int? EmailTemplateID { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public long? RecordID { get; set; }
        public int ReportBatchEventID { get; set; }
        public string ReportType { get; set; }
        public int? ReportingTemplateID { get; set; }
        /// <summary>
        /// ShowDetail is a nullable bool, so readers must decide how to treat an unset value.
        /// </summary>
        public bool? ShowDetail { get; set; }
        public string Title { get; set; }
    }
}
