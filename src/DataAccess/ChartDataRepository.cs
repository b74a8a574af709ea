/*
 * Serves ChartData records through the generic repository, keyed by ChartDataID. It offers
 * fetch-all, fetch-by-id, XML processing and a search whose twenty-three arguments go to Search as
 * a single anonymous object.
 */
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
        /// sSearchBigInt1, sSearchString1, sSearchInt1, sSearchString2, sSearchString3, sSearchString4, sSearchInt2, sSearchString5, sSearchInt3, sSearchString6, sSearchString7, sSearchString8, sSearchString9, sSearchInt4, sSearchString10, arg16, sSearchInt6, sSearchInt7, sSearchInt18, sSearchInt19, sSearchString11 name no column of ChartData, so they filter nothing.
        /// </summary>
        public List<ChartData> GetChartDataSearch(long? sSearchBigInt1, long? chartSetID, string sSearchString1, int? sSearchInt1, string sSearchString2, string sSearchString3, string sSearchString4, int? sSearchInt2, string sSearchString5, int? sSearchInt3, string sSearchString6, string sSearchString7, string sSearchString8, string sSearchString9, int? sSearchInt4, string sSearchString10, short? arg16, int? sSearchInt6, bool? active, int? sSearchInt7, int? sSearchInt18, int? sSearchInt19, string sSearchString11)
        {
            // chartSetID and active are the only arguments absent from the list above, so they
            // alone narrow the rows returned, and their property names must stay as they are for
            // that to hold.
            return Search(new { sSearchBigInt1, chartSetID, sSearchString1, sSearchInt1, sSearchString2, sSearchString3, sSearchString4, sSearchInt2, sSearchString5, sSearchInt3, sSearchString6, sSearchString7, sSearchString8, sSearchString9, sSearchInt4, sSearchString10, arg16, sSearchInt6, active, sSearchInt7, sSearchInt18, sSearchInt19, sSearchString11 });
        }

        public List<ChartData> ProcessManyChartDataXML(string xml)
        {
            // The list returned is whatever ProcessXML yields for the document.
            return ProcessXML(xml);
        }
    }
}
