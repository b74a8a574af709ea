/*
 * Reads and searches JobLocation rows, which tie a JobID to a LocationID, through the generic
 * repository base keyed on JobLocationID.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobLocationRepository : Repository<JobLocation>
    {
        /// <summary>
        /// The base gets JobLocationID as the id column that GetOne matches in the lookup below.
        /// </summary>
        public JobLocationRepository(string databaseName) : base(databaseName, "JobLocationID")
        {
        }

        public List<JobLocation> GetAllFromJobLocation()
        {
            return GetAll();
        }

        public JobLocation GetJobLocationByJobLocationID(int jobLocationID)
        {
            return GetOne(jobLocationID);
        }

        /// <summary>
        /// fileId, filePath, jobLocationStatusId, jobStatusId, jobPriorityId, dateCreatedFrom, historyRef, dateCreatedTo, lastUpdatedBy, accountNoLocationId, supplierLocationID, technician name no column of JobLocation, so they filter nothing.
        /// </summary>
        public List<JobLocation> GetJobLocationSearch(int? jobLocationID, long? fileId, long? jobId, string filePath, int? jobLocationStatusId, int? jobStatusId, int? jobPriorityId, DateTime? dateCreatedFrom, string historyRef, DateTime? dateCreatedTo, string lastUpdatedBy, int? accountNoLocationId, int? supplierLocationID, string technician)
        {
            // Of these fourteen values only jobLocationID and jobId name columns, so adding a
            // status, priority, date range or technician returns the same rows as a search without
            // them.
            return Search(new { jobLocationID, fileId, jobId, filePath, jobLocationStatusId, jobStatusId, jobPriorityId, dateCreatedFrom, historyRef, dateCreatedTo, lastUpdatedBy, accountNoLocationId, supplierLocationID, technician });
        }
    }
}
