using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkflowRepository : Repository<Workflow>
    {
        public WorkflowRepository(string databaseName) : base(databaseName, "WorkflowID")
        {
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
    }
}
