using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorkflowNodeLabelRepository : Repository<JobWorkflowNodeLabel>
    {
        public JobWorkflowNodeLabelRepository(string databaseName) : base(databaseName, "JobWorkflowNodeLabelID")
        {
        }

        public List<JobWorkflowNodeLabel> GetAllFromJobWorkflowNodeLabel()
        {
            return GetAll();
        }

        public JobWorkflowNodeLabel GetJobWorkflowNodeLabelByJobWorkflowNodeLabelID(int jobWorkflowNodeLabelID)
        {
            return GetOne(jobWorkflowNodeLabelID);
        }

        /// <summary>
        /// schemeID, jobID, labelType name no column of JobWorkflowNodeLabel, so they filter nothing.
        /// </summary>
        public List<JobWorkflowNodeLabel> GetJobWorkflowNodeLabelSearch(int? jobWorkflowNodelabelID, int? schemeID, int? jobWorkflowNodeID, int? jobID, int? labelType, int? locationID, string line1Text)
        {
            return Search(new { jobWorkflowNodelabelID, schemeID, jobWorkflowNodeID, jobID, labelType, locationID, line1Text });
        }
    }
}
