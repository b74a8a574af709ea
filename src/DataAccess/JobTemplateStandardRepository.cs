using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTemplateStandardRepository : Repository<JobTemplateStandard>
    {
        public JobTemplateStandardRepository(string databaseName) : base(databaseName, "JobTemplateStandardID")
        {
        }

        public List<JobTemplateStandard> GetAllFromJobTemplateStandard()
        {
            return GetAll();
        }

        public JobTemplateStandard GetJobTemplateStandardByJobTemplateStandardID(int jobTemplateStandardID)
        {
            return GetOne(jobTemplateStandardID);
        }
    }
}
