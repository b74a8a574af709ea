/*
 * A described dependency of a tracking workflow, with status, record ID and creation audit fields,
 * keyed by a long ID while its workflow link is an int.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTrackingWorkflowDependency
    {
        public string ActionRequired { get; set; }
        public string BelongsTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Description { get; set; }
        public long JobTrackingWorkflowDependencyID { get; set; }
        public int? JobTrackingWorkflowID { get; set; }
        public string RecordID { get; set; }
        public int? StatusID { get; set; }
    }
}
