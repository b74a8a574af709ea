/*
 * Snapshot of a job's tracking workflow step: priority, sequence, status, tracking process,
 * analysis location and update time, keyed by job and workflow IDs.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobPriorityTrackingStatus
    {
        public int? AnalysisLocationID { get; set; }
        public long JobID { get; set; }
        public int JobTrackingWorkflowID { get; set; }
        public int? Priority { get; set; }
        public int? Sequence { get; set; }
        public int? StatusID { get; set; }
        public int? TrackingProcessID { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
