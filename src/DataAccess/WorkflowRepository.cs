using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkflowRepository : Repository<Workflow>
    {
        private readonly WorkflowNodeRepository nodes;

        public WorkflowRepository(string databaseName) : base(databaseName, "WorkflowID")
        {
            nodes = new WorkflowNodeRepository(databaseName);
        }

        public List<Workflow> GetAllFromWorkflow()
        {
            return GetAll();
        }

        public Workflow GetWorkflowByWorkflowID(int workflowID)
        {
            return GetOne(workflowID);
        }

        /// <summary>
        /// flags, name, createdBy, description, workflowTypeID, calculatorTypeID, iD, comments, createdOn, iD_multi, flags_multi, actionRequired name no column of Workflow, so they filter nothing.
        /// </summary>
        public List<Workflow> GetWorkflowSearch(int? flags, string name, int? createdBy, string description, int? workflowTypeID, int? calculatorTypeID, int? iD, string comments, DateTime? createdOn, int? iD_multi, int? flags_multi, string actionRequired)
        {
            return Search(new { flags, name, createdBy, description, workflowTypeID, calculatorTypeID, iD, comments, createdOn, iD_multi, flags_multi, actionRequired });
        }

        /// <summary>
        /// Removes the workflow together with its nodes and everything that hangs from them.
        /// </summary>
        public void RemoveCustom(int workflowID, DbTransaction dbTransaction = null)
        {
            InTransaction(transaction =>
            {
                foreach (int node in Query<int>("SELECT WorkflowNodeID FROM WorkflowNode WHERE WorkflowID = @workflowID", new { workflowID }, transaction))
                    nodes.RemoveCustom(node, transaction);
                return Execute("DELETE FROM Workflow WHERE WorkflowID = @workflowID", new { workflowID }, transaction);
            }, dbTransaction);
        }
    }
}
