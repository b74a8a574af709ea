/*
 * Gives typed access to HistoricalDataTrial records through the generic Repository base, keyed on
 * "HistoricalDataTrialID". Reads by key, searches and XML processing each forward their arguments
 * unchanged to one inherited method. The class holds no state between calls.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class HistoricalDataTrialRepository : Repository<HistoricalDataTrial>
    {
        /// <summary>
        /// The key name passed here must match the entity's key column exactly, since it is only a
        /// string.
        /// </summary>
        public HistoricalDataTrialRepository(string databaseName) : base(databaseName, "HistoricalDataTrialID")
        {
        }

        public List<HistoricalDataTrial> GetAllFromHistoricalDataTrial()
        {
            return GetAll();
        }

        public HistoricalDataTrial GetHistoricalDataTrialByHistoricalDataTrialID(long historicalDataTrialID)
        {
            // The long id reaches GetOne unchanged; null cannot occur, but zero or negative values
            // are not filtered here.
            return GetOne(historicalDataTrialID);
        }

        /// <summary>
        /// myMinSkip, myFirstResultDateMinRange, myLastResultDateMaxRange, myMinTake, myMaxMaxOutlier, myMinMaxOutlier, myMaxMaxResult, myMinMaxResult, myMaxSkip, myMaxMinOutlier, myMinMinOutlier, myMaxTake, myMinTotalResult name no column of HistoricalDataTrial, so they filter nothing.
        /// </summary>
        public List<HistoricalDataTrial> GetHistoricalDataTrialSearch(long? historicalDataTrialID, long? historicalDataID, int? jobTypeID, short? myMinSkip, DateTime? myFirstResultDateMinRange, DateTime? myLastResultDateMaxRange, int? myMinTake, decimal? myMaxMaxOutlier, decimal? myMinMaxOutlier, decimal? myMaxMaxResult, decimal? myMinMaxResult, int? myMaxSkip, decimal? myMaxMinOutlier, decimal? myMinMinOutlier, int? myMaxTake, int? myMinTotalResult, string createdBy)
        {
            // Search receives 17 members, named and ordered as the parameters are.
            // historicalDataTrialID is the same long type that GetOne takes, here nullable. A call
            // with only createdBy set still sends the other 16 members, all null.
            return Search(new { historicalDataTrialID, historicalDataID, jobTypeID, myMinSkip, myFirstResultDateMinRange, myLastResultDateMaxRange, myMinTake, myMaxMaxOutlier, myMinMaxOutlier, myMaxMaxResult, myMinMaxResult, myMaxSkip, myMaxMinOutlier, myMinMinOutlier, myMaxTake, myMinTotalResult, createdBy });
        }

        public List<HistoricalDataTrial> ProcessManyHistoricalDataTrialXML(string xml)
        {
            // The XML text is passed to ProcessXML without parsing or checks.
            return ProcessXML(xml);
        }
    }
}
