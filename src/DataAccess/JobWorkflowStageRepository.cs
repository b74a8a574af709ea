/*
 * Reads JobWorkflowStage records through the Repository base, keyed on JobWorkflowStageID. It
 * offers the full list, one row by key, and a search whose optional values reach the base as
 * members of an anonymous object.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorkflowStageRepository : Repository<JobWorkflowStage>
    {
        public JobWorkflowStageRepository(string databaseName) : base(databaseName, "JobWorkflowStageID")
        {
        }

        public List<JobWorkflowStage> GetAllFromJobWorkflowStage()
        {
            return GetAll();
        }

        public JobWorkflowStage GetJobWorkflowStageByJobWorkflowStageID(int jobWorkflowStageID)
        {
            return GetOne(jobWorkflowStageID);
        }

        /// <summary>
        /// workflowID, workflowStageID, jobID, priority, locationID, flags, stageName name no column of JobWorkflowStage, so they filter nothing.
        /// </summary>
        public List<JobWorkflowStage> GetJobWorkflowStageSearch(int? iD, int? workflowID, int? workflowStageID, int? jobID, int? priority, int? locationID, int? flags, string stageName)
        {
            // iD is renamed JobWorkflowStageID here because the member name, not the parameter
            // name, is what reaches Search.
            return Search(new { JobWorkflowStageID = iD, workflowID, workflowStageID, jobID, priority, locationID, flags, stageName });
        }
    }
}
