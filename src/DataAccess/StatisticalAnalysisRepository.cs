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
        /// arg3, arg4, arg8, arg9, arg11 name no column of StatisticalAnalysis, so they filter nothing.
        /// </summary>
        public List<StatisticalAnalysis> GetStatisticalAnalysisSearch(long? statisticalAnalysisID, long? chartSetID, long? chartDataID, string arg3, int? arg4, int? divisionID, short? locationID, bool? active, int? arg8, int? arg9, int? statusID, string arg11)
        {
            return Search(new { statisticalAnalysisID, chartSetID, chartDataID, arg3, arg4, divisionID, locationID, active, arg8, arg9, statusID, arg11 });
        }

        public List<StatisticalAnalysis> ProcessManyStatisticalAnalysisXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
