using System.Collections.Generic;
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
    }
}
