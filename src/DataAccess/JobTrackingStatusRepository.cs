using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTrackingStatusRepository : Repository
    {
        public JobTrackingStatusRepository(string databaseName) : base(databaseName)
        {
        }

        /// <summary>
        /// The valid tracking steps of the jobs analysed at the location, each with the status of
        /// its current detail and its job's priority (the highest, i.e. lowest number, of the job's
        /// samples): by priority, jobs without one last, then job and step sequence.
        /// </summary>
        public List<JobPriorityTrackingStatus> GetPriorityJobTracking(int locationID)
        {
            return Query<JobPriorityTrackingStatus>(
                "SELECT w.JobID, w.JobTrackingWorkflowID, w.AnalysisLocationID, w.TrackingProcessID, w.Sequence, d.StatusID, d.UpdatedOn, "
                + "(SELECT MIN(s.Priority) FROM Sample s WHERE s.JobID = w.JobID) AS Priority "
                + "FROM JobTrackingWorkflow w LEFT JOIN JobTrackingWorkflowDetail d ON d.JobTrackingWorkflowDetailID = w.CurrentJobTrackingWorkflowDetailID "
                + "WHERE w.AnalysisLocationID = @locationID AND IFNULL(w.IsValid, 1) = 1 "
                + "ORDER BY Priority IS NULL, Priority, w.JobID, w.Sequence",
                new { locationID });
        }
    }
}
