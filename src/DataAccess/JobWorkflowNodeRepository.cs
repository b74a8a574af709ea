using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorkflowNodeRepository : Repository<JobWorkflowNode>
    {
        public JobWorkflowNodeRepository(string databaseName) : base(databaseName, "JobWorkflowNodeID")
        {
        }

        public List<JobWorkflowNode> GetAllFromJobWorkflowNode()
        {
            return GetAll();
        }

        public JobWorkflowNode GetJobWorkflowNodeByJobWorkflowNodeID(int jobWorkflowNodeID)
        {
            return GetOne(jobWorkflowNodeID);
        }

        /// <summary>
        /// screenedMass, iD name no column of JobWorkflowNode, so they filter nothing.
        /// </summary>
        public List<JobWorkflowNode> GetJobWorkflowNodeSearch(long? screenedMass, int? iD, int? jobID, int? workflowNodeID, int? parentWorkflowNodeID, int? workflowID, int? sampleType, string workflowNodeName)
        {
            return Search(new { screenedMass, iD, jobID, workflowNodeID, parentWorkflowNodeID, workflowID, sampleType, workflowNodeName });
        }
    }
}
