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
    }
}
