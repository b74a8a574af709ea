/*
 * Reads JobSampleConfiguration rows through the Repository base: every row, one row by its id, or
 * all rows of one job.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobSampleConfigurationRepository : Repository<JobSampleConfiguration>
    {
        public JobSampleConfigurationRepository(string databaseName) : base(databaseName, "JobSampleConfigurationID")
        {
        }

        public List<JobSampleConfiguration> GetAllFromJobSampleConfiguration()
        {
            return GetAll();
        }

        public JobSampleConfiguration GetJobSampleConfigurationByJobSampleConfigurationID(int jobSampleConfigurationID)
        {
            return GetOne(jobSampleConfigurationID);
        }

        public List<JobSampleConfiguration> GetJobSampleConfigurationByJobID(long jobID)
        {
            // The anonymous property is named JobID to match the column. A job may have several
            // configurations, hence the list.
            return GetManyWhere(new { JobID = jobID });
        }
    }
}
