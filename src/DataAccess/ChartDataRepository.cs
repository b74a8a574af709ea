using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ChartDataRepository : Repository<ChartData>
    {
        public ChartDataRepository(string databaseName) : base(databaseName, "ChartDataID")
        {
        }

        public List<ChartData> GetAllFromChartData()
        {
            return GetAll();
        }

        public ChartData GetChartDataByChartDataID(long chartDataID)
        {
            return GetOne(chartDataID);
        }

        /// <summary>
        /// arg0, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg19, arg20, arg21, arg22 name no column of ChartData, so they filter nothing.
        /// </summary>
        public List<ChartData> GetChartDataSearch(long? arg0, long? chartSetID, string arg2, int? arg3, string arg4, string arg5, string arg6, int? arg7, string arg8, int? arg9, string arg10, string arg11, string arg12, string arg13, int? arg14, string arg15, short? arg16, int? arg17, bool? active, int? arg19, int? arg20, int? arg21, string arg22)
        {
            return Search(new { arg0, chartSetID, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, active, arg19, arg20, arg21, arg22 });
        }

        public List<ChartData> ProcessManyChartDataXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
