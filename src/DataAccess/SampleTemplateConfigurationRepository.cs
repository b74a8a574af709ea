using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleTemplateConfigurationRepository : Repository<SampleTemplateConfiguration>
    {
        public SampleTemplateConfigurationRepository(string databaseName) : base(databaseName, "SampleTemplateConfigurationID")
        {
        }

        public List<SampleTemplateConfiguration> GetAllFromSampleTemplateConfiguration()
        {
            return GetAll();
        }

        public SampleTemplateConfiguration GetSampleTemplateConfigurationBySampleTemplateConfigurationID(long sampleTemplateConfigurationID)
        {
            return GetOne(sampleTemplateConfigurationID);
        }

        /// <summary>
        /// bigID01, name03, iD01, iD03, iD04, name04 name no column of SampleTemplateConfiguration, so they filter nothing.
        /// </summary>
        public List<SampleTemplateConfiguration> GetSampleTemplateConfigurationSearch(long? bigID01, string name03, int? iD01, bool? active, int? iD03, int? iD04, string name04)
        {
            return Search(new { bigID01, name03, iD01, active, iD03, iD04, name04 });
        }
    }
}
