using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StatisticalAnalysisRepository : Repository<StatisticalAnalysis>
    {
        public StatisticalAnalysisRepository(string databaseName) : base(databaseName, "StatisticalAnalysisID")
        {
        }

        public List<StatisticalAnalysis> GetAllFromStatisticalAnalysis()
        {
            return GetAll();
        }

        public StatisticalAnalysis GetStatisticalAnalysisByStatisticalAnalysisID(long statisticalAnalysisID)
        {
            return GetOne(statisticalAnalysisID);
        }

        /// <summary>
        /// arg0, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11 name no column of StatisticalAnalysis, so they filter nothing.
        /// </summary>
        public List<StatisticalAnalysis> GetStatisticalAnalysisSearch(long? arg0, long? chartSetID, long? arg2, string arg3, int? arg4, int? arg5, short? arg6, bool? arg7, int? arg8, int? arg9, int? arg10, string arg11)
        {
            return Search(new { arg0, chartSetID, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11 });
        }

        public List<StatisticalAnalysis> ProcessManyStatisticalAnalysisXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
