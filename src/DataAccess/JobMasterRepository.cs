using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobMasterRepository : Repository<JobMaster>
    {
        public JobMasterRepository(string databaseName) : base(databaseName, "JobMasterID")
        {
        }

        public List<JobMaster> GetAllFromJobMaster()
        {
            return GetAll();
        }

        public JobMaster GetJobMasterByJobMasterID(long jobMasterID)
        {
            return GetOne(jobMasterID);
        }

        /// <summary>
        /// jobID, certificate, sampID, compID, sampTypeID, year, month, sampleRef name no column of JobMaster, so they filter nothing.
        /// </summary>
        public List<JobMaster> GetJobMasterSearch(long? jobID, string certificate, int? sampID, int? compID, int? sampTypeID, int? year, int? month, string sampleRef)
        {
            return Search(new { jobID, certificate, sampID, compID, sampTypeID, year, month, sampleRef });
        }
    }
}
