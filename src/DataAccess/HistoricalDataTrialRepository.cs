using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class HistoricalDataTrialRepository : Repository<HistoricalDataTrial>
    {
        public HistoricalDataTrialRepository(string databaseName) : base(databaseName, "HistoricalDataTrialID")
        {
        }

        public List<HistoricalDataTrial> GetAllFromHistoricalDataTrial()
        {
            return GetAll();
        }

        public HistoricalDataTrial GetHistoricalDataTrialByHistoricalDataTrialID(long historicalDataTrialID)
        {
            return GetOne(historicalDataTrialID);
        }

        /// <summary>
        /// arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15 name no column of HistoricalDataTrial, so they filter nothing.
        /// </summary>
        public List<HistoricalDataTrial> GetHistoricalDataTrialSearch(long? historicalDataTrialID, long? historicalDataID, int? jobTypeID, short? arg3, DateTime? arg4, DateTime? arg5, int? arg6, decimal? arg7, decimal? arg8, decimal? arg9, decimal? arg10, int? arg11, decimal? arg12, decimal? arg13, int? arg14, int? arg15, string createdBy)
        {
            return Search(new { historicalDataTrialID, historicalDataID, jobTypeID, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, createdBy });
        }

        public List<HistoricalDataTrial> ProcessManyHistoricalDataTrialXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
