/*
 * Reads and searches WorkflowNodeCostItem rows through the Repository base, keyed on
 * WorkflowNodeCostItemID. It also fetches the cost items of several nodes at once from an id
 * string. WorkflowNodeRepository creates one of these to store cost items when it writes a node
 * tree.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkflowNodeCostItemRepository : Repository<WorkflowNodeCostItem>
    {
        /// <summary>
        /// WorkflowNodeCostItemID is the key column the base receives.
        /// </summary>
        public WorkflowNodeCostItemRepository(string databaseName) : base(databaseName, "WorkflowNodeCostItemID")
        {
        }

        public List<WorkflowNodeCostItem> GetAllFromWorkflowNodeCostItem()
        {
            return GetAll();
        }

        /// <summary>
        /// Ids as one comma-separated string, "1,2,3".
        /// </summary>
        public List<WorkflowNodeCostItem> GetManyWorkflowNodeCostItemByWorkflowNodeID(string workflowNodeIDs)
        {
            // The ids are matched against WorkflowNodeID; the string is forwarded without being
            // split or checked.
            return GetManyByIDString("WorkflowNodeID", workflowNodeIDs);
        }

        public WorkflowNodeCostItem GetWorkflowNodeCostItemByWorkflowNodeCostItemID(int workflowNodeCostItemID)
        {
            return GetOne(workflowNodeCostItemID);
        }

        public List<WorkflowNodeCostItem> GetWorkflowNodeCostItemSearch(int? workflowNodeCostItemID, int? workflowNodeID, int? costItemID, int? costItemCategoryID, int? costItemUnitID, string costCode, bool? active, int? flags, int? locationID, int? lastUpdatedByOp, string objectKey)
        {
            // All eleven filters are sent as named properties of one anonymous object.
            return Search(new { workflowNodeCostItemID, workflowNodeID, costItemID, costItemCategoryID, costItemUnitID, costCode, active, flags, locationID, lastUpdatedByOp, objectKey });
        }
    }
}
