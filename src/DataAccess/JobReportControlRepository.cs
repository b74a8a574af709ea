/*
 * Reads, searches, bulk-processes and removes JobReportControl records through the generic
 * repository base keyed on JobReportControlID, with reads and removal by JobID.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobReportControlRepository : Repository<JobReportControl>
    {
        public JobReportControlRepository(string databaseName) : base(databaseName, "JobReportControlID")
        {
        }

        public List<JobReportControl> GetAllFromJobReportControl()
        {
            return GetAll();
        }

        public List<JobReportControl> GetJobReportControlByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // The optional transaction is passed through, so the job's records can be read inside
            // a transaction the caller holds.
            return GetManyWhere(new { jobID }, dbTransaction);
        }

        public JobReportControl GetJobReportControlByJobReportControlID(int jobReportControlID)
        {
            return GetOne(jobReportControlID);
        }

        /// <summary>
        /// pReportTemplateID, pSearchResultsList name no column of JobReportControl, so they filter nothing.
        /// </summary>
        public List<JobReportControl> GetJobReportControlSearch(int? pReportTemplateID, int? pFlags, string pSearchResultsList)
        {
            // pFlags is renamed Flags so that it matches the Flags column; passed as pFlags it
            // would, like the other two values, name no column.
            return Search(new { pReportTemplateID, Flags = pFlags, pSearchResultsList });
        }

        public List<JobReportControl> ProcessManyJobReportControlXML(string xml)
        {
            return ProcessXML(xml);
        }

        public void RemoveByJobID(long jobID)
        {
            // Removes by JobID rather than by the id column, so it targets all of the job's
            // records.
            RemoveWhere(new { JobID = jobID });
        }
    }
}
