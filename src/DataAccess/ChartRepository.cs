using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ChartRepository : Repository<Chart>
    {
        public ChartRepository(string databaseName) : base(databaseName, "ChartID")
        {
        }

        public List<Chart> GetAllFromChart()
        {
            return GetAll();
        }

        public Chart GetChartByChartID(long chartID)
        {
            return GetOne(chartID);
        }

        /// <summary>
        /// arg0, arg1, arg3, arg4, arg5, arg6, arg7, arg9, arg10, arg11, arg12, arg13 name no column of Chart, so they filter nothing.
        /// </summary>
        public List<Chart> GetChartSearch(long? arg0, long? arg1, long? chartSetID, string arg3, int? arg4, int? arg5, short? arg6, int? arg7, bool? active, int? arg9, int? arg10, int? arg11, int? arg12, string arg13)
        {
            return Search(new { arg0, arg1, chartSetID, arg3, arg4, arg5, arg6, arg7, active, arg9, arg10, arg11, arg12, arg13 });
        }

        public List<Chart> ProcessManyChartXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
