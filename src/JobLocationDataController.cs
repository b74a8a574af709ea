/*
 * Reads and writes job locations through one JobLocationRepository shared by every instance, and
 * lets inserts take a caller's DbTransaction. Search turns a positional search parameter into the
 * repository's filter arguments. GetJobLocationsByJobID reuses the same repository search with
 * only the job filter set.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;


namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobLocationDataController : IDALDataController<JobLocation>
    {
        private static JobLocationRepository repository;
        static JobLocationDataController()
        {
            repository = new JobLocationRepository("Oblavan");
        }

        public JobLocation GetOne(int iD)
        {
            return repository.GetJobLocationByJobLocationID(iD);
        }

        public List<JobLocation> GetMany(List<int> iD)
        {
            // A null list throws. Otherwise the method makes one lookup per ID and keeps the
            // results in input order.
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobLocation.GetMany.");
            }

            List<JobLocation> returnList = new List<JobLocation>();

            foreach (int id in iD)
            {
                returnList.Add(repository.GetJobLocationByJobLocationID(id));
            }

            return returnList;
        }

        public List<JobLocation> GetAll()
        {
            return repository.GetAllFromJobLocation();
        }

        /// <summary>
        /// This single-argument form is the one the interface requires. It and InsertMany both pass
        /// null for the transaction.
        /// </summary>
        public JobLocation InsertOne(JobLocation domainObject)
        {
            return InsertOne(domainObject, null);
        }

        /// <summary>
        /// Lets a caller pass its own DbTransaction through to repository.Add, and returns the same
        /// instance it was given.
        /// </summary>
        public JobLocation InsertOne(JobLocation domainObject, DbTransaction dbTransaction)
        {
            repository.Add(domainObject, dbTransaction);
            return domainObject;
        }

        public List<JobLocation> InsertMany(List<JobLocation> domainObject)
        {
            List<JobLocation> returnList = new List<JobLocation>();

            foreach (JobLocation item in domainObject)
            {
                repository.Add(item, null);
                returnList.Add(item);
            }

            return returnList;
        }

        public void UpdateOne(JobLocation domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<JobLocation> domainObject)
        {
            foreach (JobLocation item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(JobLocation domainObject)
        {
            // Removal uses only JobLocationID.
            repository.Remove(domainObject.JobLocationID);
        }

        public void DeleteMany(List<JobLocation> domainObject)
        {
            foreach (JobLocation item in domainObject)
            {
                repository.Remove(item.JobLocationID);
            }
        }

        /// <summary>
        /// Search JobLocation
        /// </summary>
        /// <returns>A list for search result for JobLocation</returns>
        public List<JobLocation> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Reads SearchInts[0] to [9], SearchStrings[0] to [3], SearchBigInts[0], and
            // SearchDates[0] and [1] by fixed position, so callers must fill them in this order.
            int? JobLocationID = domainObject.SearchInts[0];
            int? JobId = domainObject.SearchInts[1];
            int? JobLocationStatusId = domainObject.SearchInts[2];
            int? JobStatusId = domainObject.SearchInts[3];
            int? JobPriorityId = domainObject.SearchInts[4];
            int? FilePathSearchType = domainObject.SearchInts[5];
            int? HistoryRefSearchType = domainObject.SearchInts[6];
            int? LastUpdatedBySearchType = domainObject.SearchInts[7];
            int? AccountNoLocationId = domainObject.SearchInts[8];
            int? SupplierLocationID = domainObject.SearchInts[9];
            string FilePath = domainObject.SearchStrings[0];
            string HistoryRef = domainObject.SearchStrings[1];
            string LastUpdatedBy = domainObject.SearchStrings[2];
            string Technician = domainObject.SearchStrings[3];

            long? FileId = domainObject.SearchBigInts[0];
            DateTime? DateCreatedFrom = domainObject.SearchDates[0];
            DateTime? DateCreatedTo = domainObject.SearchDates[1];

            
            // FilePath, HistoryRef and LastUpdatedBy are each combined with their search-type slot
            // through SearchHelper.StringOp, but Technician is passed as given with no search
            // type. FileId goes second, although it is read from the big-int slot.
            return repository.GetJobLocationSearch(JobLocationID, FileId, JobId, SearchHelper.StringOp(FilePathSearchType, FilePath), 
                JobLocationStatusId, JobStatusId, JobPriorityId, DateCreatedFrom,
                SearchHelper.StringOp(HistoryRefSearchType, HistoryRef), DateCreatedTo,
                SearchHelper.StringOp(LastUpdatedBySearchType, LastUpdatedBy),
                AccountNoLocationId, SupplierLocationID, Technician
              );
        }

        /// <summary>
        /// Get JobLocation By JobID
        /// </summary>
        public List<JobLocation> GetJobLocationsByJobID(long jobId)
        {
            // Fills only the third of the fourteen search arguments, the one Search fills with
            // JobId, and passes null everywhere else. That includes the three text positions where
            // Search would pass SearchHelper.StringOp output.
            return repository.GetJobLocationSearch(null, null, jobId, null,
                null, null, null, null,
                null, null,
                null, null, null, null);
        }
    }
}
