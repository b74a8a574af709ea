using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkflowNodeRepository : Repository<WorkflowNode>
    {
        public WorkflowNodeRepository(string databaseName) : base(databaseName, "WorkflowNodeID")
        {
        }

        public List<WorkflowNode> GetAllFromWorkflowNode()
        {
            return GetAll();
        }

        public WorkflowNode GetWorkflowNodeByWorkflowNodeID(int workflowNodeID)
        {
            return GetOne(workflowNodeID);
        }

        public List<WorkflowNode> GetWorkflowNodeSearch(int? workflowNodeID, string workflowNodeName, int? stageOp, int? sequenceOp, string sampleType, string flowName, int? parentWorkflowNodeID, int? locationID, int? flags, int? upperFractionOp, int? lowerFractionOp, string instruction)
        {
            return Search(new { workflowNodeID, workflowNodeName, stageOp, sequenceOp, sampleType, flowName, parentWorkflowNodeID, locationID, flags, upperFractionOp, lowerFractionOp, instruction });
        }
    }
}
