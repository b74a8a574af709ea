/*
 * Reads JobTrackingWorkflowDetail records through the generic Repository base, keyed on
 * JobTrackingWorkflowDetailID. A raw query also gathers all detail rows of one job.
 */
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
            // All five values reach Search under their parameter names.
            return Search(new { jobTrackingWorkflowDetailID, isValid, jobTrackingWorkflowID, statusID, updatedBy });
        }
    

        /// <summary>
        /// The details of the job's tracking workflow rows, in the order they were stored.
        /// </summary>
        public List<JobTrackingWorkflowDetail> GetJobTrackingWorkflowDetailByJobID(long jobID)
        {
            // Detail rows hold only JobTrackingWorkflowID, so the join through JobTrackingWorkflow
            // is what lets the filter use JobID. A job without workflow rows yields no rows.
            return Query<JobTrackingWorkflowDetail>("SELECT d.* FROM JobTrackingWorkflowDetail d JOIN JobTrackingWorkflow w ON w.JobTrackingWorkflowID = d.JobTrackingWorkflowID"
                + " WHERE w.JobID = @jobID ORDER BY d.JobTrackingWorkflowDetailID", new { jobID });
        }
}
}
