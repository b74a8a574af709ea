/*
 * Data holder recording a job's passage through a work center, with its routing, type, sequence,
 * validity flag and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkCenterJobTracking
    {
        public string ActionRequired { get; set; }
        public int? AnalysisLocationID { get; set; }
        public string ConnectingString { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public bool? IsValid { get; set; }
        /// <summary>
        /// JobID and this record's own key are 64-bit, while the work center, routing and type
        /// references stay int, matching the keys of WorkCenter, WorkCenterRouting and
        /// WorkCenterType.
        /// </summary>
        public long? JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? Sequence { get; set; }
        public int? WorkCenterID { get; set; }
        public long WorkCenterJobTrackingID { get; set; }
        public int? WorkCenterRoutingID { get; set; }
        public int? WorkCenterTypeID { get; set; }
    }
}
