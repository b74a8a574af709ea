/*
 * Auto-property holder for a named configuration under a job workflow node analysis, tied to it by
 * the nullable JobWorkflowNodeAnalysisID. Every member except
 * JobWorkflowNodeAnalysisConfigurationID is nullable and starts as null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorkflowNodeAnalysisConfiguration
    {
        public string ConfigurationName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public long? JobID { get; set; }
        public int JobWorkflowNodeAnalysisConfigurationID { get; set; }
        public int? JobWorkflowNodeAnalysisID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public int? WorkflowNodeAnalysisConfigurationID { get; set; }
    }
}
