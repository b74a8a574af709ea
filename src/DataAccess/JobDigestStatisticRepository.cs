using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobDigestStatisticRepository : Repository
    {
        public JobDigestStatisticRepository(string databaseName) : base(databaseName)
        {
        }

        /// <summary>
        /// How many job digests there are per digest code and stage, among the jobs that
        /// JobLocation places at the location.
        /// </summary>
        public List<JobDigestStatistic> GetJobDigestStatistic(int locationID)
        {
            return Query<JobDigestStatistic>(
                "SELECT d.DigestCode, d.Stage, COUNT(*) AS JobDigestCount FROM JobDigest d"
                + " WHERE d.JobID IN (SELECT JobID FROM JobLocation WHERE LocationID = @locationID)"
                + " GROUP BY d.DigestCode, d.Stage ORDER BY d.DigestCode, d.Stage", new { locationID });
        }
    }
}
