/*
 * Holds one detail row under an email spooler, with owner text, location and audit fields, all
 * settable.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EmailSpoolerDetail
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string BelongsTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public long EmailSpoolerDetailID { get; set; }
        /// <summary>
        /// Long?, the same type as EmailSpooler's key, so several detail rows can carry the same
        /// spooler value.
        /// </summary>
        public long? EmailSpoolerID { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public string RecordID { get; set; }
    }
}
