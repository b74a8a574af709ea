using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobDigestRepository : Repository<JobDigest>
    {
        public JobDigestRepository(string databaseName) : base(databaseName, "JobDigestID")
        {
        }

        public List<JobDigest> GetAllFromJobDigest()
        {
            return GetAll();
        }

        /// <summary>
        /// iDigestIMSSignalEquationNameID, iDigestICPPackageID name no column of JobDigest, so they filter nothing.
        /// </summary>
        public List<JobDigest> GetJobDigestSearch(long? jobID, string digestCode, int? stage, int? iDigestIMSSignalEquationNameID, int? iDigestICPPackageID, string digestDescAbbrv)
        {
            return Search(new { jobID, digestCode, stage, iDigestIMSSignalEquationNameID, iDigestICPPackageID, digestDescAbbrv });
        }

        public List<JobDigest> GetJobDigestByJobID(long jobID)
        {
            return GetManyWhere(new { JobID = jobID });
        }

        public void DeleteJobDigestByJobID(long jobID)
        {
            RemoveWhere(new { JobID = jobID });
        }

        public void UpdateJobDigestStage(int jobDigestID, int? stage)
        {
            Execute("UPDATE " + Table + " SET Stage = @stage WHERE JobDigestID = @jobDigestID", new { jobDigestID, stage });
        }

        /// <summary>
        /// The digests of the jobs that JobClient gives the client; digestCode and itemDesc (the
        /// digest's DigestDescAbbrv) narrow them when set, with LIKE so they may hold % wildcards.
        /// </summary>
        public List<JobDigest> GetJobDigestByClientSearch(int? clientID, string digestCode, string itemDesc)
        {
            return Query<JobDigest>("SELECT d.* FROM JobDigest d WHERE d.JobID IN (SELECT JobID FROM JobClient WHERE @clientID IS NULL OR ClientID = @clientID)"
                + " AND (@digestCode IS NULL OR d.DigestCode LIKE @digestCode) AND (@itemDesc IS NULL OR d.DigestDescAbbrv LIKE @itemDesc)",
                new { clientID, digestCode, itemDesc });
        }
    }
}
