using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Like the other controllers, it holds one static BatchRepository shared by every instance and
    /// thread.
    /// </summary>
    public class BatchDataController : IDALDataBigIntController<Batch>
    {
        //Create new database repository
        private static BatchRepository repository;

        static BatchDataController()
        {
            // Runs once per AppDomain; a failure here makes the type unusable for the rest of the
            // process.
            repository = new BatchRepository("labuser");
        }

        /// <summary>
        /// Gets a single instance of an Batch
        /// </summary>
        /// <param name="ID">The BatchID</param>
        public Batch GetOne(long ID)
        {
            return repository.GetBatchByBatchID(ID);
        }

        public List<Batch> GetMany(List<long> ID)
        {
            // Null is rejected, but an empty list returns an empty list.
            if (ID == null)
            {
                throw new Exception("You must supply an id for Batch.GetMany.");
            }

            List<Batch> retBatchObjects = new List<Batch>();

            // The IDs stay 64-bit here, so, unlike in the Audit controller, nothing is truncated;
            // results keep the input order and duplicates.
            foreach (long i in ID)
            {
                Batch batchObject = repository.GetBatchByBatchID(i);
                retBatchObjects.Add(batchObject);
            }

            return retBatchObjects;
        }

        /// <summary>
        /// Gets all instances of an Batch
        /// </summary>
        public List<Batch> GetAll()
        {
            return repository.GetAllFromBatch();
        }

        /// <summary>
        /// Inserts one instance of Batch into the Database
        /// </summary>
        /// <param name="domainObject">Batch to be instered</param>
        public Batch InsertOne (Batch domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Inserts many instances of a Batch into the Database
        /// </summary>
        /// <param name="domainObject">List of Batches to be instered</param>
        public List<Batch> InsertMany(List<Batch> domainObject)
        {
            // Each Add is separate with no shared transaction, so an exception leaves the batches
            // already inserted in the database.
            List<Batch> returnBatchs = new List<Batch>();

            //Insert each Batch into the database
            foreach (Batch Batch in domainObject)
            {
                repository.Add(Batch);
                returnBatchs.Add(Batch);
            }

            return returnBatchs;
        }

        /// <summary>
        /// Updates an instance of a Batch into the Database
        /// </summary>
        /// <param name="domainObject">Batch to be updated</param>
        public void UpdateOne(Batch domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates a List of instances of a Batch into the Database
        /// </summary>
        public void UpdateMany(List<Batch> domainObject)
        {
            //Update each Batch in the database
            foreach (Batch Batch in domainObject)
            {
                repository.Save(Batch);
            }
        }

        /// <summary>
        /// Delete an instance of a Batch from the Database
        /// </summary>
        /// <param name="domainObject">Batch to be deleted</param>
        public void DeleteOne(Batch domainObject)
        {
            repository.Remove(domainObject.BatchID);
        }

        /// <summary>
        /// Deletes a List of instances of a Batch from the Database
        /// </summary>
        /// <param name="domainObject">List of Batches to be deleted</param>
        public void DeleteMany(List<Batch> domainObject)
        {
            //Delete each Batch from the database
            foreach (Batch Batch in domainObject)
            {
                // Deletes go one by one, so a failure partway leaves the earlier batches removed.
                repository.Remove(Batch.BatchID);
            }
        }

        /// <summary>
        /// Get All Batch entities by BatchID and SchemeID
        /// </summary>
        public List<Batch> GetBatchByBatchIDAndSchemeID (Int64 batchID, int? shcemeID)
        {
            // A null scheme ID is passed through as is; the repository decides how it filters on
            // it.
            return repository.GetBatchByBatchIDAndSchemeID(batchID, shcemeID);
        }

        /// <summary>
        /// Get All Batch entities by BatchName and SchemeID
        /// </summary>
        /// <returns>List</returns>
        public List<Batch> GetBatchByBatchNameAndSchemeID(string batchName, int? shcemeID)
        {
            return repository.GetBatchByBatchNameAndSchemeID(batchName, shcemeID);
        }

        /// <summary>
        /// Finds instances of a Batch from the Database
        /// </summary>
        /// <param name="domainObject">Batch object containing the search parameters</param>
        public List<Batch> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects must be an object[] of at least 2 entries; each entry must be null or
            // a boxed bool, or the cast throws InvalidCastException.
            bool? isCustomerTo = (bool?)domainObject.SearchObjects[0];
            bool? isCustomerFrom = (bool?)domainObject.SearchObjects[1];
            // SearchInts needs 17 entries, SearchStrings 11 and SearchBigInts 3, or indexing
            // throws.
            int? schemeIDFrom = domainObject.SearchInts[0];
            int? schemeIDTo = domainObject.SearchInts[1];
            int? schemeIDOp = domainObject.SearchInts[2];
            int? batchNameFromOp = domainObject.SearchInts[3];
            int? batchNameToOp = domainObject.SearchInts[4];
            int? batchNameOp = domainObject.SearchInts[5];
            int? batchDateFromOp = domainObject.SearchInts[6];
            int? batchDateToOp = domainObject.SearchInts[7];
            int? batchDateOp = domainObject.SearchInts[8];
            int? receiptNoFromOp = domainObject.SearchInts[9];
            int? receiptNoToOp = domainObject.SearchInts[10];
            int? receiptNoOp = domainObject.SearchInts[11];
            int? batchStatusFromOp = domainObject.SearchInts[12];
            int? batchStatusToOp = domainObject.SearchInts[13];
            int? batchStatusOp = domainObject.SearchInts[14];
            int? batchCategoryFromOp = domainObject.SearchInts[15];
            int? batchCategoryToOp = domainObject.SearchInts[16];
            string batchNameFrom = domainObject.SearchStrings[0];
            string batchNameTo = domainObject.SearchStrings[1];
            string batchName = domainObject.SearchStrings[2];
            string batchDateFrom = domainObject.SearchStrings[3];
            string batchDateTo = domainObject.SearchStrings[4];
            string batchDate = domainObject.SearchStrings[5];
            string receiptNoFrom = domainObject.SearchStrings[6];
            string receiptNoTo = domainObject.SearchStrings[7];
            string receiptNo = domainObject.SearchStrings[8];
            string batchCategoryFrom = domainObject.SearchStrings[9];
            string batchCategoryTo = domainObject.SearchStrings[10];
            long? batchIDFrom = domainObject.SearchBigInts[0];
            long? batchIDTo = domainObject.SearchBigInts[1];
            long? batchID = domainObject.SearchBigInts[2];

            // This is a long positional argument list whose order must match the repository
            // signature exactly; the StringOp pairs are combined into one argument each, and
            // moving a variable silently changes which filter it feeds.
            return repository.GetBatchSearch(batchIDFrom, schemeIDFrom, SearchHelper.StringOp(batchNameOp, batchNameFrom), SearchHelper.StringOp(batchDateFromOp, batchNameTo), schemeIDTo, batchDateTo, batchDate, schemeIDOp, SearchHelper.StringOp(batchDateToOp, batchName), batchNameFromOp, batchNameToOp, isCustomerTo, batchIDTo, batchDateOp, receiptNoFromOp, batchDateFrom, batchID, receiptNoToOp, receiptNoOp, SearchHelper.StringOp(batchStatusFromOp, receiptNoFrom), SearchHelper.StringOp(batchStatusToOp, receiptNoTo), batchStatusOp, receiptNo, isCustomerFrom, SearchHelper.StringOp(batchCategoryFromOp, batchCategoryFrom), SearchHelper.StringOp(batchCategoryToOp, batchCategoryTo));
        }
    }
}
