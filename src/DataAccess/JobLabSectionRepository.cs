/*
 * Reads, searches and removes JobLabSection rows, each pairing a JobID with a LabSectionID,
 * through the generic repository base keyed on JobLabSectionID.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobLabSectionRepository : Repository<JobLabSection>
    {
        public JobLabSectionRepository(string databaseName) : base(databaseName, "JobLabSectionID")
        {
        }

        public List<JobLabSection> GetAllFromJobLabSection()
        {
            return GetAll();
        }

        public JobLabSection GetJobLabSectionByJobIDAndByLabSectionID(int jobID, int labSectionID)
        {
            // Both JobID and LabSectionID must match; the job id is an int here, while the other
            // job-id methods of this class take a long.
            return GetOneWhere(new { jobID, labSectionID });
        }

        public JobLabSection GetJobLabSectionByJobLabSectionID(long jobLabSectionID)
        {
            return GetOne(jobLabSectionID);
        }

        /// <summary>
        /// insertDateTime, recordStatus, jobNumber, labSectionPrintOrder name no column of JobLabSection, so they filter nothing.
        /// </summary>
        public List<JobLabSection> GetJobLabSectionSearch(long? jobLabSectionID, int? jobID, DateTime? insertDateTime, int? labSectionID, int? recordStatus, string jobNumber, int? labSectionPrintOrder)
        {
            // jobLabSectionID, jobID and labSectionID are the values that can filter.
            return Search(new { jobLabSectionID, jobID, insertDateTime, labSectionID, recordStatus, jobNumber, labSectionPrintOrder });
        }

        public List<JobLabSection> GetManyJobLabSectionByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // The optional transaction is passed through, so a caller can read the job's rows
            // inside a transaction it already holds.
            return GetManyWhere(new { jobID }, dbTransaction);
        }

        public List<JobLabSection> GetManyJobLabSectionByManyJobID(List<long> jobIDs)
        {
            // A null list is swapped for an empty one, so GetManyIn never receives null.
            return GetManyIn("JobID", jobIDs ?? new List<long>());
        }

        public void RemoveByJobID(long jobID)
        {
            // Removes by the JobID column rather than the id column, so it targets all of the
            // job's rows at once.
            RemoveWhere(new { jobID });
        }
    }
}
