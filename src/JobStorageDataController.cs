using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business-layer controller for job storage records. It uses one static repository, and each
    /// operation is a separate repository call.
    /// </summary>
    public class JobStorageDataController : IDALDataController<JobStorage>
    {
        private static JobStorageRepository repository;

        static JobStorageDataController()
        {
            // Built once per AppDomain with the connection name "Oblavan", on the first use of this
            // class.
            repository = new JobStorageRepository("Oblavan");
        }

        /// <summary>
        /// Method GetOne is used to retrieve an object from database against provided record id
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public JobStorage GetOne(int iD)
        {
            return repository.GetJobStorageByJobStorageID(iD);
        }
        /// <summary>
        /// Method GetMany is used to retrieve object(s) from database against provided record id(s)
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<JobStorage> GetMany(List<int> iD)
        {
            // A null list throws, but an empty list returns an empty result. Each id costs one
            // lookup, and duplicates are kept.
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobStorage.GetMany.");
            }
            List<JobStorage> JobStorageRecords = new List<JobStorage>();
            foreach (int item in iD)
            {
                JobStorageRecords.Add(repository.GetJobStorageByJobStorageID(item));
            }
            return JobStorageRecords;
        }
        /// <summary>
        /// Method GetAll is used to retrieve all the records from database for JobStorage entity
        /// </summary>
        /// <returns></returns>
        public List<JobStorage> GetAll()
        {
            return repository.GetAllFromJobStorage();
        }
        /// <summary>
        /// InsertOne is used to insert a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public JobStorage InsertOne(JobStorage domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// InsertMany is used to insert a list of record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<JobStorage> InsertMany(List<JobStorage> domainObject)
        {
            List<JobStorage> ItemStorage = new List<JobStorage>();
            // Inserts are not batched or wrapped in a transaction. A failure leaves the earlier
            // items inserted.
            foreach (JobStorage item in domainObject)
            {
                repository.Add(item);
                ItemStorage.Add(item);
            }
            return ItemStorage;
        }
        /// <summary>
        /// UpdateOne is used to update a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void UpdateOne(JobStorage domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// UpdateMany is used to update a list of records in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void UpdateMany(List<JobStorage> domainObject)
        {
            // Each save stands alone, so a failure stops the loop after the items already saved.
            foreach (JobStorage item in domainObject)
            {
                repository.Save(item);
            }
        }
        /// <summary>
        /// DeleteOne is used to delete a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void DeleteOne(JobStorage domainObject)
        {
            repository.Remove(domainObject.JobStorageID);
        }
        /// <summary>
        /// DeleteMany is used to delete a list of records in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void DeleteMany(List<JobStorage> domainObject)
        {
            // Removes are done one id at a time. An exception leaves the earlier items already
            // removed.
            foreach (JobStorage item in domainObject)
            {
                repository.Remove(item.JobStorageID);
            }
        }

        /// <summary>
        /// Search method to implement search functionality for a specific DAL entity.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<JobStorage> Search(WCFSearchParameter domainObject)
        {
            // The caller must fill SearchBigInts[0..1], SearchInts[0..4] and SearchStrings[0]. The
            // repository's argument order differs from this read order: pJobStorageID is passed
            // fifth.
            Int64? pJobID = domainObject.SearchBigInts[0];
            Int64? pJobStorageID = domainObject.SearchBigInts[1];
            int? pLocationID = domainObject.SearchInts[0];
            int? pBatchJobsMax = domainObject.SearchInts[1];
            int? pStorageTypeCode = domainObject.SearchInts[2];
            int? pStorageLocation = domainObject.SearchInts[3];
            int? pSearchOperatorIDLike = domainObject.SearchInts[4];
            string pStorageNumber = domainObject.SearchStrings[0];
            return repository.GetJobStorageSearch(pJobID, pLocationID, pBatchJobsMax, pStorageTypeCode, pJobStorageID, pStorageLocation, pSearchOperatorIDLike, pStorageNumber);
        }
    }


}
