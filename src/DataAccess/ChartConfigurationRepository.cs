/*
 * Serves ChartConfiguration records through the generic repository, keyed by ChartConfigurationID.
 * Fetch-all, fetch-by-id and XML processing forward to base calls. The search sends its twenty
 * arguments as one anonymous object, whose property names decide which of them Search sets against
 * a column.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ChartConfigurationRepository : Repository<ChartConfiguration>
    {
        public ChartConfigurationRepository(string databaseName) : base(databaseName, "ChartConfigurationID")
        {
        }

        public List<ChartConfiguration> GetAllFromChartConfiguration()
        {
            return GetAll();
        }

        public ChartConfiguration GetChartConfigurationByChartConfigurationID(long chartConfigurationID)
        {
            // The key is a long, so the id is passed to GetOne as a long.
            return GetOne(chartConfigurationID);
        }

        public List<ChartConfiguration> ProcessManyChartConfigurationXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// name, description and owners filter their columns; the other names (the controller's
        /// search slots, of which no value meets its operator) name no column, so they filter
        /// nothing.
        /// </summary>
        public List<ChartConfiguration> GetChartConfigurationSearch(long? calculationSearchTerm1, string name, string nameSearchTerm1, int? chartConfigurationIDOp, int? instrumentIDOp, string nameSearchTerm2, int? schemeIDOp, int? statusIDOp, int? standardIDOp, string descriptionSearchTerm1, string ownersSearchOp, int? standardSetIDOp, int? chartTypeIDOp, short? controlStrategyIDOp, int? divisionIDOp, bool? archived, string description, int? flagsOp, int? minimumCapacitySearchOp, string owners)
        {
            // Renaming any property here changes what Search sees; name, description and owners
            // must keep the names of their columns to go on filtering.
            return Search(new { calculationSearchTerm1, name, nameSearchTerm1, chartConfigurationIDOp, instrumentIDOp, nameSearchTerm2, schemeIDOp, statusIDOp, standardIDOp, descriptionSearchTerm1, ownersSearchOp, standardSetIDOp, chartTypeIDOp, controlStrategyIDOp, divisionIDOp, archived, description, flagsOp, minimumCapacitySearchOp, owners });
        }
    }
}
