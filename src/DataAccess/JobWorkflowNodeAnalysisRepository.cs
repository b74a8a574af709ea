/*
 * Reads JobWorkflowNodeAnalysis records through the generic Repository base, keyed on
 * JobWorkflowNodeAnalysisID. Each method forwards to one base helper.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorkflowNodeAnalysisRepository : Repository<JobWorkflowNodeAnalysis>
    {
        public JobWorkflowNodeAnalysisRepository(string databaseName) : base(databaseName, "JobWorkflowNodeAnalysisID")
        {
        }

        public List<JobWorkflowNodeAnalysis> GetAllFromJobWorkflowNodeAnalysis()
        {
            return GetAll();
        }

        public JobWorkflowNodeAnalysis GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisID(int jobWorkflowNodeAnalysisID)
        {
            // The int id is matched against JobWorkflowNodeAnalysisID.
            return GetOne(jobWorkflowNodeAnalysisID);
        }

        /// <summary>
        /// analysisCategoryID, analysisGroupID, analysisID, unitID, analysisParameterID, reportSection name no column of JobWorkflowNodeAnalysis, so they filter nothing.
        /// </summary>
        public List<JobWorkflowNodeAnalysis> GetJobWorkflowNodeAnalysisSearch(long? jobWorkflowNodeAnalysisID, int? analysisCategoryID, int? analysisGroupID, int? analysisID, int? unitID, int? analysisParameterID, string reportSection)
        {
            // jobWorkflowNodeAnalysisID is the one value not among those listed above.
            return Search(new { jobWorkflowNodeAnalysisID, analysisCategoryID, analysisGroupID, analysisID, unitID, analysisParameterID, reportSection });
        }
    }
}
