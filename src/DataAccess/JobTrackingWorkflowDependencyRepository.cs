/*
 * Reads and saves JobTrackingWorkflowDependency records through the generic Repository base, keyed
 * on JobTrackingWorkflowDependencyID. The lookups, the field search and the XML batch each forward
 * to one base helper. The search renames one value before handing it on.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTrackingWorkflowDependencyRepository : Repository<JobTrackingWorkflowDependency>
    {
        public JobTrackingWorkflowDependencyRepository(string databaseName) : base(databaseName, "JobTrackingWorkflowDependencyID")
        {
        }

        public List<JobTrackingWorkflowDependency> GetAllFromJobTrackingWorkflowDependency()
        {
            return GetAll();
        }

        public JobTrackingWorkflowDependency GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyID(long jobTrackingWorkflowDependencyID)
        {
            // The id is a long, matching the width of the key column's type in this repository.
            return GetOne(jobTrackingWorkflowDependencyID);
        }

        /// <summary>
        /// top, fields, fieldsOpts, searchText, sort, sortOrder name no column of JobTrackingWorkflowDependency, so they filter nothing.
        /// </summary>
        public List<JobTrackingWorkflowDependency> GetJobTrackingWorkflowDependencySearch(long? jobTrackingWorkflowID, long? recordID, int? top, string fields, string fieldsOpts, string searchText, int? sort, int? sortOrder, string searchBelongsTo)
        {
            // searchBelongsTo reaches Search under the name BelongsTo. The other values keep their
            // parameter names.
            return Search(new { jobTrackingWorkflowID, recordID, top, fields, fieldsOpts, searchText, sort, sortOrder, BelongsTo = searchBelongsTo });
        }

        public List<JobTrackingWorkflowDependency> GetManyJobTrackingWorkflowDependenciesByField(string xmlFields, string searchField, string extraParameter)
        {
            // All three strings pass through unchanged. GetManyByField decides how xmlFields,
            // searchField and extraParameter are read.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public List<JobTrackingWorkflowDependency> ProcessManyJobTrackingWorkflowDependencyXML(string xml)
        {
            // The XML batch is processed without a caller transaction.
            return ProcessXML(xml);
        }
    }
}
