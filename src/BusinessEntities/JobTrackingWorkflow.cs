/*
 * One step of a job's tracking workflow: tracking process, parent and input process links, scheme,
 * work centre, analysis location, sequence, validity and the current detail ID. It also carries
 * the workflow and its detail as XML strings, which this class stores without parsing.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTrackingWorkflow
    {
        public string ActionRequired { get; set; }
        public int? AnalysisLocationID { get; set; }
        public string BelongsTo { get; set; }
        public string ConnectingString { get; set; }
        public long? CurrentJobTrackingWorkflowDetailID { get; set; }
        public int? Flags { get; set; }
        public int? InputFromTrackingProcessID { get; set; }
        public bool? IsValid { get; set; }
        public long JobID { get; set; }
        public int JobTrackingWorkflowID { get; set; }
        public int? ParentTrackingProcessID { get; set; }
        public string RecordID { get; set; }
        public int? SchemeID { get; set; }
        public int? Sequence { get; set; }
        public int? TrackingProcessID { get; set; }
        public int? WorkCenterID { get; set; }
        public string XMLJobTrackingWorkflow { get; set; }
        public string XMLJobTrackingWorkflowDetail { get; set; }
    }
}
