/*
 * Reads JobStandard rows through the Repository base and deletes them per job. It returns every
 * row, one row by its id, or the rows of a job with a given digest code, and can remove every
 * standard of a job.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobStandardRepository : Repository<JobStandard>
    {
        public JobStandardRepository(string databaseName) : base(databaseName, "JobStandardID")
        {
        }

        public List<JobStandard> GetAllFromJobStandard()
        {
            return GetAll();
        }

        public JobStandard GetJobStandardByJobStandardID(int jobStandardID)
        {
            return GetOne(jobStandardID);
        }

        public List<JobStandard> GetJobStandardByDigestCodeAndByJobID(string digestCode, long jobID)
        {
            return GetManyWhere(new { DigestCode = digestCode, JobID = jobID });
        }

        public void DeleteJobStandardsByJobID(long jobID)
        {
            // Removes every JobStandard row whose JobID equals jobID, in one base call that is
            // passed no transaction.
            RemoveWhere(new { JobID = jobID });
        }
    }
}
