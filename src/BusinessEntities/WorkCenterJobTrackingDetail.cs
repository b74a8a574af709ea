/*
 * Data holder for a status entry under a job tracking record, with who updated it and when.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkCenterJobTrackingDetail
    {
        public string ActionRequired { get; set; }
        public int? Flags { get; set; }
        public bool? IsValid { get; set; }
        public int? StatusID { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public long WorkCenterJobTrackingDetailID { get; set; }
        /// <summary>
        /// Nullable long, so it can hold any WorkCenterJobTrackingID from the parent class.
        /// </summary>
        public long? WorkCenterJobTrackingID { get; set; }
    }
}
