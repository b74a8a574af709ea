/*
 * Reads JobWorkflowNodeAnalysisConfiguration records through the generic Repository base, keyed on
 * JobWorkflowNodeAnalysisConfigurationID. The lookup by id and the search each forward to one base
 * helper.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorkflowNodeAnalysisConfigurationRepository : Repository<JobWorkflowNodeAnalysisConfiguration>
    {
        public JobWorkflowNodeAnalysisConfigurationRepository(string databaseName) : base(databaseName, "JobWorkflowNodeAnalysisConfigurationID")
        {
        }

        public List<JobWorkflowNodeAnalysisConfiguration> GetAllFromJobWorkflowNodeAnalysisConfiguration()
        {
            return GetAll();
        }

        public JobWorkflowNodeAnalysisConfiguration GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationID(int jobWorkflowNodeAnalysisConfigurationID)
        {
            // The int id is matched against the key column named in the constructor.
            return GetOne(jobWorkflowNodeAnalysisConfigurationID);
        }

        /// <summary>
        /// analysisCategoryID, analysisGroupID, analysisID, unitID, reportSection name no column of JobWorkflowNodeAnalysisConfiguration, so they filter nothing.
        /// </summary>
        public List<JobWorkflowNodeAnalysisConfiguration> GetJobWorkflowNodeAnalysisConfigurationSearch(long? jobWorkflowNodeAnalysisConfigurationID, int? analysisCategoryID, int? analysisGroupID, int? analysisID, int? unitID, string reportSection)
        {
            // Of the six values, only jobWorkflowNodeAnalysisConfigurationID is not among those
            // listed above. A search by anything else therefore returns what Search gives for no
            // usable filter.
            return Search(new { jobWorkflowNodeAnalysisConfigurationID, analysisCategoryID, analysisGroupID, analysisID, unitID, reportSection });
        }
    }
}
