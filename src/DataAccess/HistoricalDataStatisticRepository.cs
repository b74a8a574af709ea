/*
 * Gives typed access to HistoricalDataStatistic records through the generic Repository base, keyed
 * on "HistoricalDataStatisticID". Each public method forwards its arguments unchanged to a single
 * inherited call, with no checks or state of its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class HistoricalDataStatisticRepository : Repository<HistoricalDataStatistic>
    {
        public HistoricalDataStatisticRepository(string databaseName) : base(databaseName, "HistoricalDataStatisticID")
        {
        }

        public List<HistoricalDataStatistic> GetAllFromHistoricalDataStatistic()
        {
            return GetAll();
        }

        public HistoricalDataStatistic GetHistoricalDataStatisticByHistoricalDataStatisticID(long historicalDataStatisticID)
        {
            // The id is passed as a long to GetOne with no validation here.
            return GetOne(historicalDataStatisticID);
        }

        /// <summary>
        /// myMinCreatedBy, myMaxCreatedBy, mySkip, myMaxLastUpdatedBy, myActionRequired name no column of HistoricalDataStatistic, so they filter nothing.
        /// </summary>
        public List<HistoricalDataStatistic> GetHistoricalDataStatisticSearch(long? resultID, string myMinCreatedBy, string myMaxCreatedBy, int? mySkip, int? myMaxLastUpdatedBy, int? myActionRequired, string resultFormatedEntry)
        {
            // The anonymous object's member names are the parameter names as spelled, so Search
            // receives resultID and resultFormatedEntry under exactly those names. Changing either
            // spelling changes what Search gets.
            return Search(new { resultID, myMinCreatedBy, myMaxCreatedBy, mySkip, myMaxLastUpdatedBy, myActionRequired, resultFormatedEntry });
        }

        public List<HistoricalDataStatistic> ProcessManyHistoricalDataStatisticXML(string xml)
        {
            // The XML string is forwarded to ProcessXML as is.
            return ProcessXML(xml);
        }
    }
}
