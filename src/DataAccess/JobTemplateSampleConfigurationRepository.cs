/*
 * Reads JobTemplateSampleConfiguration records through the generic Repository base, with
 * JobTemplateSampleConfigurationID as the key column. Each public method hands its arguments
 * straight to one base helper and returns that helper's result unchanged.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTemplateSampleConfigurationRepository : Repository<JobTemplateSampleConfiguration>
    {
        /// <summary>
        /// The key column name given to the base is the one GetOne uses to find a single record.
        /// </summary>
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

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6 name no column of JobTemplateSampleConfiguration, so they filter nothing.
        /// </summary>
        public List<JobTemplateSampleConfiguration> GetJobTemplateSampleConfigurationSearch(int? arg0, int? arg1, int? arg2, string arg3, int? arg4, int? arg5, string arg6)
        {
            // Search receives the values under the anonymous object's property names, arg0 to
            // arg6, not under any column name.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6 });
        }
    }
}
