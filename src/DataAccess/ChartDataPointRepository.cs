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
        /// arg0, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg14, arg15, arg16, arg17 name no column of ChartDataPoint, so they filter nothing.
        /// </summary>
        public List<ChartDataPoint> GetChartDataPointSearch(long? arg0, long? chartDataId, long? chartSetID, string arg3, int? arg4, long? arg5, long? arg6, DateTime? arg7, string arg8, long? arg9, int? arg10, int? arg11, int? arg12, bool? active, int? arg14, int? arg15, int? arg16, string arg17)
        {
            return Search(new { arg0, chartDataId, chartSetID, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, active, arg14, arg15, arg16, arg17 });
        }

        public List<ChartDataPoint> GetChartDataPointsByChartDataPointIds(string chartDataPointIDs)
        {
            return GetManyByJson("ChartDataPointID", chartDataPointIDs);
        }

        public List<ChartDataPoint> ProcessManyChartDataPointXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
