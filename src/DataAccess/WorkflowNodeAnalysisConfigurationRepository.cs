/*
 * Reads and searches WorkflowNodeAnalysisConfiguration rows through the Repository base, which is
 * keyed on WorkflowNodeAnalysisConfigurationID. It can also fetch every configuration belonging to
 * a set of analyses, given as an id string. WorkflowNodeRepository creates one of these to store
 * configurations inside its own transaction.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkflowNodeAnalysisConfigurationRepository : Repository<WorkflowNodeAnalysisConfiguration>
    {
        /// <summary>
        /// The key column handed to the base is the one GetOne matches against.
        /// </summary>
        public WorkflowNodeAnalysisConfigurationRepository(string databaseName) : base(databaseName, "WorkflowNodeAnalysisConfigurationID")
        {
        }

        public List<WorkflowNodeAnalysisConfiguration> GetAllFromWorkflowNodeAnalysisConfiguration()
        {
            return GetAll();
        }

        /// <summary>
        /// Ids as one comma-separated string, "1,2,3".
        /// </summary>
        public List<WorkflowNodeAnalysisConfiguration> GetManyWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisID(string workflowNodeAnalysisIDs)
        {
            // The column name and the id string go to the base as they are. The list is not split
            // or checked here, so a string such as "4,7" reaches GetManyByIDString unchanged.
            return GetManyByIDString("WorkflowNodeAnalysisID", workflowNodeAnalysisIDs);
        }

        public WorkflowNodeAnalysisConfiguration GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationID(int workflowNodeAnalysisConfigurationID)
        {
            return GetOne(workflowNodeAnalysisConfigurationID);
        }

        /// <summary>
        /// name, reportTypeID, iD, reportTypeID_multi, iD_multi, actionRequired name no column of WorkflowNodeAnalysisConfiguration, so they filter nothing.
        /// </summary>
        public List<WorkflowNodeAnalysisConfiguration> GetWorkflowNodeAnalysisConfigurationSearch(int? workflowNodeAnalysisConfigurationID, int? flags, string name, int? reportTypeID, int? iD, int? workflowNodeAnalysisConfigurationID_multi, int? reportTypeID_multi, int? iD_multi, string actionRequired)
        {
            // The filters are wrapped in one anonymous object, and Search matches each property to
            // a column by its name.
            return Search(new { workflowNodeAnalysisConfigurationID, flags, name, reportTypeID, iD, workflowNodeAnalysisConfigurationID_multi, reportTypeID_multi, iD_multi, actionRequired });
        }
    }
}
