/*
 * Reads JobTemplateFinalize rows through the Repository base: every row, one row by its id, and a
 * search over eight positional values.
 */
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

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 name no column of JobTemplateFinalize, so they filter nothing.
        /// </summary>
        public List<JobTemplateFinalize> GetJobTemplateFinalizeSearch(int? arg0, int? arg1, int? arg2, string arg3, string arg4, int? arg5, int? arg6, string arg7)
        {
            // The summary lists all eight values as naming no column, so these arguments never
            // narrow this search. Naming a slot after a column is what makes it filter, as
            // GetJobSearch does with JobID = arg2.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }
    }
}
