/*
 * Reads JobStorage rows through the Repository base: every row, one row by its id, and a search
 * built from named values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobStorageRepository : Repository<JobStorage>
    {
        public JobStorageRepository(string databaseName) : base(databaseName, "JobStorageID")
        {
        }

        public List<JobStorage> GetAllFromJobStorage()
        {
            return GetAll();
        }

        public JobStorage GetJobStorageByJobStorageID(int jobStorageID)
        {
            return GetOne(jobStorageID);
        }

        /// <summary>
        /// pJobID, pLocationID, pBatchJobsMax, pStorageTypeCode, pJobStorageID, pStorageLocation, pSearchOperatorIDLike, pStorageNumber name no column of JobStorage, so they filter nothing.
        /// </summary>
        public List<JobStorage> GetJobStorageSearch(long? pJobID, int? pLocationID, int? pBatchJobsMax, int? pStorageTypeCode, long? pJobStorageID, int? pStorageLocation, int? pSearchOperatorIDLike, string pStorageNumber)
        {
            // Every property here carries the p prefix and, by the summary, matches no column, so
            // no argument narrows this search.
            return Search(new { pJobID, pLocationID, pBatchJobsMax, pStorageTypeCode, pJobStorageID, pStorageLocation, pSearchOperatorIDLike, pStorageNumber });
        }
    }
}
