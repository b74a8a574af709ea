/*
 * Reads and searches WorkflowNodeAnalysis rows through the Repository base, keyed on
 * WorkflowNodeAnalysisID. It fetches analyses by a list of node ids and deletes one analysis
 * together with its configurations. WorkflowNodeRepository creates one of these to store analyses
 * while it writes a node tree.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkflowNodeAnalysisRepository : Repository<WorkflowNodeAnalysis>
    {
        /// <summary>
        /// WorkflowNodeAnalysisID is the key column handed to the base.
        /// </summary>
        public WorkflowNodeAnalysisRepository(string databaseName) : base(databaseName, "WorkflowNodeAnalysisID")
        {
        }

        public List<WorkflowNodeAnalysis> GetAllFromWorkflowNodeAnalysis()
        {
            return GetAll();
        }

        /// <summary>
        /// Ids as one comma-separated string, "1,2,3".
        /// </summary>
        public List<WorkflowNodeAnalysis> GetManyWorkflowNodeAnalysisByWorkflowNodeID(string workflowNodeIDs)
        {
            // The ids are matched against WorkflowNodeID, not against this table's own key.
            return GetManyByIDString("WorkflowNodeID", workflowNodeIDs);
        }

        public WorkflowNodeAnalysis GetWorkflowNodeAnalysisByWorkflowNodeAnalysisID(int workflowNodeAnalysisID)
        {
            return GetOne(workflowNodeAnalysisID);
        }

        /// <summary>
        /// workflowID, iD, comments name no column of WorkflowNodeAnalysis, so they filter nothing.
        /// </summary>
        public List<WorkflowNodeAnalysis> GetWorkflowNodeAnalysisSearch(int? workflowNodeAnalysisID, int? workflowID, int? flags, int? createdByOp, int? workflowNodeID, int? iD, int? workflowNodeAnalysisID_multi, int? flags_multi, string comments)
        {
            // The filters go to Search as properties named after the parameters.
            return Search(new { workflowNodeAnalysisID, workflowID, flags, createdByOp, workflowNodeID, iD, workflowNodeAnalysisID_multi, flags_multi, comments });
        }

        /// <summary>
        /// Removes the analysis together with its analysis configurations.
        /// </summary>
        public void RemoveCustom(int workflowNodeAnalysisID, DbTransaction dbTransaction = null)
        {
            // Both statements share the single @workflowNodeAnalysisID value from the anonymous
            // object. Configurations are deleted before the analysis row. The optional transaction
            // is passed through, so a caller can run this inside its own transaction.
            Execute("DELETE FROM WorkflowNodeAnalysisConfiguration WHERE WorkflowNodeAnalysisID = @workflowNodeAnalysisID;"
                + " DELETE FROM WorkflowNodeAnalysis WHERE WorkflowNodeAnalysisID = @workflowNodeAnalysisID;", new { workflowNodeAnalysisID }, dbTransaction);
        }
    }
}
