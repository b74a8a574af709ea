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
        /// iJobID, sDigestCode, iDigestStageID, iDigestIMSSignalEquationNameID, iDigestICPPackageID, sDigestDescAbbrv name no column of JobDigest, so they filter nothing.
        /// </summary>
        public List<JobDigest> GetJobDigestSearch(long? iJobID, string sDigestCode, int? iDigestStageID, int? iDigestIMSSignalEquationNameID, int? iDigestICPPackageID, string sDigestDescAbbrv)
        {
            return Search(new { iJobID, sDigestCode, iDigestStageID, iDigestIMSSignalEquationNameID, iDigestICPPackageID, sDigestDescAbbrv });
        }
    }
}
