/*
 * Reads and searches WorkflowNodeLabel rows through the Repository base, keyed on
 * WorkflowNodeLabelID. It also fetches the labels of several nodes from an id string.
 * WorkflowNodeRepository creates one of these to store labels while writing a node tree.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkflowNodeLabelRepository : Repository<WorkflowNodeLabel>
    {
        /// <summary>
        /// WorkflowNodeLabelID is the key column handed to the base.
        /// </summary>
        public WorkflowNodeLabelRepository(string databaseName) : base(databaseName, "WorkflowNodeLabelID")
        {
        }

        public List<WorkflowNodeLabel> GetAllFromWorkflowNodeLabel()
        {
            return GetAll();
        }

        /// <summary>
        /// Ids as one comma-separated string, "1,2,3".
        /// </summary>
        public List<WorkflowNodeLabel> GetManyWorkflowNodeLabelByWorkflowNodeID(string workflowNodeIDs)
        {
            // The ids are matched against WorkflowNodeID; the string goes on unchanged.
            return GetManyByIDString("WorkflowNodeID", workflowNodeIDs);
        }

        public WorkflowNodeLabel GetWorkflowNodeLabelByWorkflowNodeLabelID(int workflowNodeLabelID)
        {
            return GetOne(workflowNodeLabelID);
        }

        public List<WorkflowNodeLabel> GetWorkflowNodeLabelSearch(int? workflowNodeLabelID, int? workflowNodeID, int? labelTypeID, string line1Text, string line2Text, int? flags, int? locationID, int? createdByOp, int? lastUpdatedByOp, int? labelTypeIDOp, string createdOnOp)
        {
            // The filters are wrapped into one anonymous object and matched to columns by name.
            return Search(new { workflowNodeLabelID, workflowNodeID, labelTypeID, line1Text, line2Text, flags, locationID, createdByOp, lastUpdatedByOp, labelTypeIDOp, createdOnOp });
        }
    }
}
