using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTrackingWorkflowRepository : Repository<JobTrackingWorkflow>
    {
        public JobTrackingWorkflowRepository(string databaseName) : base(databaseName, "JobTrackingWorkflowID")
        {
        }

        public List<JobTrackingWorkflow> GetAllFromJobTrackingWorkflow()
        {
            return GetAll();
        }

        public JobTrackingWorkflow GetJobTrackingWorkflowByJobTrackingWorkflowID(int jobTrackingWorkflowID)
        {
            return GetOne(jobTrackingWorkflowID);
        }

        public List<JobTrackingWorkflow> GetJobTrackingWorkflowSearch(int? jobTrackingWorkflowID, long? currentJobTrackingWorkflowDetailID, bool? isValid, string belongsTo, string recordID, int? analysisLocationID, int? jobID, int? trackingProcessID, int? parentTrackingProcessID, string actionRequired)
        {
            return Search(new { jobTrackingWorkflowID, currentJobTrackingWorkflowDetailID, isValid, belongsTo, recordID, analysisLocationID, jobID, trackingProcessID, parentTrackingProcessID, actionRequired });
        }

        public List<JobTrackingWorkflow> ProcessManyJobTrackingWorkflowXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
