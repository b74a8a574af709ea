/*
 * Auto-property holder for one analysis under a job workflow node. It refers back to that node
 * through the nullable JobWorkflowNodeID and keeps its configurations in a list.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorkflowNodeAnalysis
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string Instruction { get; set; }
        /// <summary>
        /// Left null on construction, so a list must be assigned before any configuration is added.
        /// </summary>
        public List<JobWorkflowNodeAnalysisConfiguration> JobAnalysisConfigurationList { get; set; }
        public long? JobID { get; set; }
        public int JobWorkflowNodeAnalysisID { get; set; }
        public int? JobWorkflowNodeID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public int? SchemeID { get; set; }
        public int? WorkflowNodeAnalysisID { get; set; }
    }
}
