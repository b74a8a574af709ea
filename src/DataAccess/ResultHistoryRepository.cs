using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ResultHistoryRepository : Repository<ResultHistory>
    {
        public ResultHistoryRepository(string databaseName) : base(databaseName, "ResultID")
        {
        }

        public List<ResultHistory> GetAllFromResultHistory()
        {
            return GetAll();
        }

        public List<ResultHistory> GetResultHistoryByResultID(long resultID)
        {
            return GetManyWhere(new { resultID });
        }

        /// <summary>
        /// sampleNumber, sampleId, opt, specName, jobId, resultTypeID, lastUpdatedBy name no column of ResultHistory, so they filter nothing.
        /// </summary>
        public List<ResultHistory> GetResultHistorySearch(string sampleNumber, long? sampleId, int? opt, long? resultId, string specName, int? jobId, int? resultTypeID, string lastUpdatedBy)
        {
            return Search(new { sampleNumber, sampleId, opt, resultId, specName, jobId, resultTypeID, lastUpdatedBy });
        }
    }
}
