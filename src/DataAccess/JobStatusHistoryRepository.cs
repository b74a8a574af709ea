/*
 * Reads job status history rows: every row, one row by its id, or the most recent row of a job,
 * which the SQL picks.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobStatusHistoryRepository : Repository<JobStatusHistory>
    {
        public JobStatusHistoryRepository(string databaseName) : base(databaseName, "JobStatusHistoryID")
        {
        }

        public List<JobStatusHistory> GetAllFromJobStatusHistory()
        {
            return GetAll();
        }

        public JobStatusHistory GetJobStatusHistoryByJobStatusHistoryID(long jobStatusHistoryID)
        {
            return GetOne(jobStatusHistoryID);
        }

        /// <summary>
        /// The job's latest status history record (highest JobStatusHistoryID), or null.
        /// </summary>
        public JobStatusHistory GetJobStatusHistoryByJobID(long jobID)
        {
            // Sorting by JobStatusHistoryID descending and then LIMIT 1 keeps only the highest id.
            // FirstOrDefault turns that one-or-none result into the record or null. For example,
            // rows 12, 15 and 40 for the job give 40.
            return Query<JobStatusHistory>("SELECT * FROM " + Table + " WHERE JobID = @jobID ORDER BY JobStatusHistoryID DESC LIMIT 1", new { jobID }).FirstOrDefault();
        }
    }
}
