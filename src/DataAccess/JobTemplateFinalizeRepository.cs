using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTemplateFinalizeRepository : Repository<JobTemplateFinalize>
    {
        public JobTemplateFinalizeRepository(string databaseName) : base(databaseName, "JobTemplateFinalizeID")
        {
        }

        public List<JobTemplateFinalize> GetAllFromJobTemplateFinalize()
        {
            return GetAll();
        }

        public JobTemplateFinalize GetJobTemplateFinalizeByJobTemplateFinalizeID(int jobTemplateFinalizeID)
        {
            return GetOne(jobTemplateFinalizeID);
        }
    }
}
