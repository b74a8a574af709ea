/*
 * Reads StatisticalAnalysis rows through Repository<StatisticalAnalysis> base methods and hands
 * XML to ProcessXML; the class adds no logic of its own, only method names, the
 * StatisticalAnalysisID name and long-typed IDs.
 */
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

        /// <summary>
        /// The ID is a long here, the same type as the long? statisticalAnalysisID in the search.
        /// </summary>
        public StatisticalAnalysis GetStatisticalAnalysisByStatisticalAnalysisID(long statisticalAnalysisID)
        {
            return GetOne(statisticalAnalysisID);
        }

        /// <summary>
        /// searchActionString, searchActionInt, searchPageNumber, searchSortOrder, searchSortColumn name no column of StatisticalAnalysis, so they filter nothing.
        /// </summary>
        public List<StatisticalAnalysis> GetStatisticalAnalysisSearch(long? statisticalAnalysisID, long? chartSetID, long? chartDataID, string searchActionString, int? searchActionInt, int? divisionID, short? locationID, bool? active, int? searchPageNumber, int? searchSortOrder, int? statusID, string searchSortColumn)
        {
            // Twelve values go to Search, each under its parameter name, so chartSetID,
            // chartDataID, divisionID, locationID, active and statusID reach it spelled just so.
            return Search(new { statisticalAnalysisID, chartSetID, chartDataID, searchActionString, searchActionInt, divisionID, locationID, active, searchPageNumber, searchSortOrder, statusID, searchSortColumn });
        }

        public List<StatisticalAnalysis> ProcessManyStatisticalAnalysisXML(string xml)
        {
            // The XML string goes on unchanged, and the list ProcessXML returns comes back as is.
            return ProcessXML(xml);
        }
    }
}
