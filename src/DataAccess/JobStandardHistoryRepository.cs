using System;
using System.Collections.Generic;
using System.Linq;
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
        /// clientIDSearchOp, clientName, jobNumberSearchOp, jobNumberSearch, resultName, jobName2, jobName3, startDate, endDate, createdByNameQuery, automaticTrafficLightResultQuery, jobYearSearch name no column of JobStandardHistory, so they filter nothing.
        /// </summary>
        public List<JobStandardHistory> GetJobStandardHistorySearch(int? clientIDSearchOp, string clientName, string sampleName, int? jobNumberSearchOp, int? jobNumberSearch, string resultName, string jobName, string jobName2, string jobName3, DateTime? startDate, DateTime? endDate, string createdByNameQuery, string automaticTrafficLightResultQuery, int? jobYearSearch, int? resultID, string standardCRMID)
        {
            return Search(new { clientIDSearchOp, clientName, sampleName, jobNumberSearchOp, jobNumberSearch, resultName, jobName, jobName2, jobName3, startDate, endDate, createdByNameQuery, automaticTrafficLightResultQuery, jobYearSearch, resultID, standardCRMID });
        }

        /// <summary>
        /// The history of the standards of the comma-separated ids, sorted by the column SortBy
        /// (newest first when none is given), one page of pageSize rows when both paging values
        /// are set (pages count from 1).
        /// </summary>
        public List<JobStandardHistory> GetJobStandardHistoryByStandardCRMIDs(string standardCRMIds, int? currentPage, int? pageSize, string sortBy)
        {
            var ids = SplitList(standardCRMIds).Select(int.Parse).ToArray();
            string order = string.IsNullOrWhiteSpace(sortBy) ? "CreatedOn DESC, JobStandardHistoryID DESC" : Quote(Column(sortBy.Trim()) == null ? sortBy.Trim() : Column(sortBy.Trim()).Name);
            string page = currentPage.HasValue && pageSize.HasValue ? " LIMIT @pageSize OFFSET @offset" : "";
            return Query<JobStandardHistory>("SELECT * FROM " + Table + " WHERE StandardCRMID IN @ids ORDER BY " + order + page,
                new { ids, pageSize, offset = (currentPage.GetValueOrDefault(1) - 1) * pageSize.GetValueOrDefault() });
        }

        /// <summary>
        /// Inserts every record of the document, in one transaction.
        /// </summary>
        public void InsertJobStandardHistoryXML(string xml)
        {
            InTransaction(transaction => { ReadXML(xml).ForEach(item => Add(item, transaction)); return 0; });
        }
    }
}
