using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTrackingWorkflowDetailRepository : Repository<JobTrackingWorkflowDetail>
    {
        public JobTrackingWorkflowDetailRepository(string databaseName) : base(databaseName, "JobTrackingWorkflowDetailID")
        {
        }

        public List<JobTrackingWorkflowDetail> GetAllFromJobTrackingWorkflowDetail()
        {
            return GetAll();
        }

        public JobTrackingWorkflowDetail GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailID(long jobTrackingWorkflowDetailID)
        {
            return GetOne(jobTrackingWorkflowDetailID);
        }

        public List<JobTrackingWorkflowDetail> GetJobTrackingWorkflowDetailSearch(long? jobTrackingWorkflowDetailID, bool? isValid, int? jobTrackingWorkflowID, int? statusID, string updatedBy)
        {
            return Search(new { jobTrackingWorkflowDetailID, isValid, jobTrackingWorkflowID, statusID, updatedBy });
        }
    }
}
