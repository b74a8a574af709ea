/*
 * Serves ChartDataPoint records through the generic repository, keyed by ChartDataPointID. Besides
 * fetch-all, fetch-by-id and XML processing, it fetches many points from one string of ids, and
 * its search passes its arguments to Search as one anonymous object.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ChartDataPointRepository : Repository<ChartDataPoint>
    {
        public ChartDataPointRepository(string databaseName) : base(databaseName, "ChartDataPointID")
        {
        }

        public List<ChartDataPoint> GetAllFromChartDataPoint()
        {
            return GetAll();
        }

        public ChartDataPoint GetChartDataPointByChartDataPointID(long chartDataPointID)
        {
            return GetOne(chartDataPointID);
        }

        /// <summary>
        /// sSearchBigInt1, sSearchString1, sSearchInt1, sSearchBigInt4, sSearchBigInt5, sSearchDate1, sSearchString2, sSearchBigInt6, sSearchInt2, sSearchInt3, sSearchInt4, sSearchInt5, sSearchInt8, sSearchInt9, sSearchString3 name no column of ChartDataPoint, so they filter nothing.
        /// </summary>
        public List<ChartDataPoint> GetChartDataPointSearch(long? sSearchBigInt1, long? chartDataId, long? chartSetID, string sSearchString1, int? sSearchInt1, long? sSearchBigInt4, long? sSearchBigInt5, DateTime? sSearchDate1, string sSearchString2, long? sSearchBigInt6, int? sSearchInt2, int? sSearchInt3, int? sSearchInt4, bool? active, int? sSearchInt5, int? sSearchInt8, int? sSearchInt9, string sSearchString3)
        {
            // chartDataId, chartSetID and active are absent from the list above, so only these
            // three can narrow the rows returned.
            return Search(new { sSearchBigInt1, chartDataId, chartSetID, sSearchString1, sSearchInt1, sSearchBigInt4, sSearchBigInt5, sSearchDate1, sSearchString2, sSearchBigInt6, sSearchInt2, sSearchInt3, sSearchInt4, active, sSearchInt5, sSearchInt8, sSearchInt9, sSearchString3 });
        }

        public List<ChartDataPoint> GetChartDataPointsByChartDataPointIds(string chartDataPointIDs)
        {
            // The whole id string is handed on untouched, together with the column it is matched
            // against, and GetManyByJson reads it.
            return GetManyByJson("ChartDataPointID", chartDataPointIDs);
        }

        public List<ChartDataPoint> ProcessManyChartDataPointXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
