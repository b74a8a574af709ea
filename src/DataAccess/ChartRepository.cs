/*
 * Serves Chart records through the generic repository, keyed by ChartID, with fetch-all,
 * fetch-by-id, XML processing and a search that forwards its arguments to Search.
 */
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
        /// idfrom, idto, strOptional1, idsearchmethod, intOptional1searchmethod, intOptional2searchmethod, s8searchmehod, s9searchmehod, s10searchmehod, s13searchmehod, s14searchmehod, strOptional2 name no column of Chart, so they filter nothing.
        /// </summary>
        public List<Chart> GetChartSearch(long? idfrom, long? idto, long? chartSetID, string strOptional1, int? idsearchmethod, int? intOptional1searchmethod, short? intOptional2searchmethod, int? s8searchmehod, bool? active, int? s9searchmehod, int? s10searchmehod, int? s13searchmehod, int? s14searchmehod, string strOptional2)
        {
            // chartSetID and active are absent from the list above, so these two are the only
            // values that can narrow the charts returned.
            return Search(new { idfrom, idto, chartSetID, strOptional1, idsearchmethod, intOptional1searchmethod, intOptional2searchmethod, s8searchmehod, active, s9searchmehod, s10searchmehod, s13searchmehod, s14searchmehod, strOptional2 });
        }

        public List<Chart> ProcessManyChartXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
