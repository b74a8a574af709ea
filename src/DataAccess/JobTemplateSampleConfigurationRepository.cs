using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTemplateSampleConfigurationRepository : Repository<JobTemplateSampleConfiguration>
    {
        public JobTemplateSampleConfigurationRepository(string databaseName) : base(databaseName, "JobTemplateSampleConfigurationID")
        {
        }

        public List<JobTemplateSampleConfiguration> GetAllFromJobTemplateSampleConfiguration()
        {
            return GetAll();
        }

        public JobTemplateSampleConfiguration GetJobTemplateSampleConfigurationByJobTemplateSampleConfigurationID(int jobTemplateSampleConfigurationID)
        {
            return GetOne(jobTemplateSampleConfigurationID);
        }
    }
}
