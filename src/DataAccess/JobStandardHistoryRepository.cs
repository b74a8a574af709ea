using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobStandardHistoryRepository : Repository<JobStandardHistory>
    {
        public JobStandardHistoryRepository(string databaseName) : base(databaseName, "JobStandardHistoryID")
        {
        }

        public List<JobStandardHistory> GetAllFromJobStandardHistory()
        {
            return GetAll();
        }

        public JobStandardHistory GetJobStandardHistoryByJobStandardHistoryID(int jobStandardHistoryID)
        {
            return GetOne(jobStandardHistoryID);
        }

        /// <summary>
        /// clientIDSearchOp, clientName, jobNumberSearchOp, jobNumberSearch, resultName, jobName1, jobName2, jobName3, startDate, endDate, createdByNameQuery, automaticTrafficLightResultQuery, jobYearSearch name no column of JobStandardHistory, so they filter nothing.
        /// </summary>
        public List<JobStandardHistory> GetJobStandardHistorySearch(int? clientIDSearchOp, string clientName, string sampleName, int? jobNumberSearchOp, int? jobNumberSearch, string resultName, string jobName1, string jobName2, string jobName3, DateTime? startDate, DateTime? endDate, string createdByNameQuery, string automaticTrafficLightResultQuery, int? jobYearSearch, int? resultID, string standardCRMID)
        {
            return Search(new { clientIDSearchOp, clientName, sampleName, jobNumberSearchOp, jobNumberSearch, resultName, jobName1, jobName2, jobName3, startDate, endDate, createdByNameQuery, automaticTrafficLightResultQuery, jobYearSearch, resultID, standardCRMID });
        }
    }
}
