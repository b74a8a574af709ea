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
        public List<ChartConfiguration> GetChartConfigurationSearch(long? calculationSearchTerm1, string name, string nameSearchTerm1, int? chartConfigurationIDSearchOp, int? instrumentIDSearchOp, string nameSearchTerm2, int? schemeIDSearchOp, int? statusIDSearchOp, int? standardIDSearchOp, string descriptionSearchTerm1, string ownersSearchOp, int? standardSetIDSearchOp, int? chartTypeIDSearchOp, short? controlStrategyIDSearchOp, int? divisionIDSearchOp, bool? archived, string description, int? flagsSearchOp, int? minimumCapacitySearchOp, string owners)
        {
            return Search(new { calculationSearchTerm1, name, nameSearchTerm1, chartConfigurationIDSearchOp, instrumentIDSearchOp, nameSearchTerm2, schemeIDSearchOp, statusIDSearchOp, standardIDSearchOp, descriptionSearchTerm1, ownersSearchOp, standardSetIDSearchOp, chartTypeIDSearchOp, controlStrategyIDSearchOp, divisionIDSearchOp, archived, description, flagsSearchOp, minimumCapacitySearchOp, owners });
        }
    }
}
