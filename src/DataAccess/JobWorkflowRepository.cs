/*
 * Reads JobWorkflow records through the generic Repository base: the full list, a single row by
 * key, or a search list built from an anonymous object of optional values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorkflowRepository : Repository<JobWorkflow>
    {
        /// <summary>
        /// The second base argument is the key column that GetOne looks rows up by.
        /// </summary>
        public JobWorkflowRepository(string databaseName) : base(databaseName, "JobWorkflowID")
        {
        }

        public List<JobWorkflow> GetAllFromJobWorkflow()
        {
            return GetAll();
        }

        public JobWorkflow GetJobWorkflowByJobWorkflowID(int jobWorkflowID)
        {
            return GetOne(jobWorkflowID);
        }

        /// <summary>
        /// jobID, jobWorkflowTypeID, remarks name no column of JobWorkflow, so they filter nothing.
        /// </summary>
        public List<JobWorkflow> GetJobWorkflowSearch(long? jobWorkflowID, int? jobID, int? jobWorkflowTypeID, string remarks)
        {
            return Search(new { jobWorkflowID, jobID, jobWorkflowTypeID, remarks });
        }
    }
}
