/*
 * Reads JobTemplateStandard records through the generic Repository base, keyed on
 * JobTemplateStandardID. Each public method forwards to one base helper and returns that helper's
 * result unchanged.
 */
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
            // The id is matched against JobTemplateStandardID, the key given to the base
            // constructor.
            return GetOne(jobTemplateStandardID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 name no column of JobTemplateStandard, so they filter nothing.
        /// </summary>
        public List<JobTemplateStandard> GetJobTemplateStandardSearch(int? arg0, int? arg1, int? arg2, string arg3, int? arg4, int? arg5, int? arg6, string arg7)
        {
            // Search sees the property names arg0 to arg7.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }
    }
}
