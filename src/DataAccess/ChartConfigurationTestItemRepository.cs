using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ChartConfigurationTestItemRepository : Repository<ChartConfigurationTestItem>
    {
        public ChartConfigurationTestItemRepository(string databaseName) : base(databaseName, "ChartConfigurationTestItemID")
        {
        }

        public List<ChartConfigurationTestItem> GetAllFromChartConfigurationTestItem()
        {
            return GetAll();
        }

        public ChartConfigurationTestItem GetChartConfigurationTestItemByChartConfigurationTestItemID(long chartConfigurationTestItemID)
        {
            return GetOne(chartConfigurationTestItemID);
        }

        /// <summary>
        /// strOptional2, strOptional3, strOptional4, strOptional5, strOptional6, strOptional7, strOptional8, strOptional9, strOptional10, strOptional11, intOptional1searchmethod, s20 name no column of ChartConfigurationTestItem, so they filter nothing.
        /// idfrom and idto bound the id; its operator and the Flags operator filter nothing, as the
        /// controller passes no value of their own.
        /// </summary>
        public List<ChartConfigurationTestItem> GetChartConfigurationTestItemSearch(long? idfrom, long? idto, string strdigestcode, string strelementsymbol, int? idsearchmethod, string strOptional2, string strOptional3, string strOptional4, string strOptional5, string strOptional6, string strOptional7, string strOptional8, string strOptional9, string strOptional10, string strOptional11, bool? active, int? flagssearchmethod, int? intOptional1searchmethod, string s20)
        {
            return Search(new { ChartConfigurationTestItemIDFrom = idfrom, ChartConfigurationTestItemIDTo = idto, DigestCode = strdigestcode, ElementSymbol = strelementsymbol, ChartConfigurationTestItemIDOp = idsearchmethod, strOptional2, strOptional3, strOptional4, strOptional5, strOptional6, strOptional7, strOptional8, strOptional9, strOptional10, strOptional11, active, FlagsOp = flagssearchmethod, intOptional1searchmethod, s20 });
        }

        public List<ChartConfigurationTestItem> GetManyChartConfigurationTestItemByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public List<ChartConfigurationTestItem> ProcessManyChartConfigurationTestItemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
