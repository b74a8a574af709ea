using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Int-keyed controller sharing one static repository; methods pass straight through apart from
    /// the null check and the search mapping.
    /// </summary>
    public class BatchTemplateAnalysisDataController : IDALDataController<BatchTemplateAnalysis>
    {
        //Create new database repository
        private static BatchTemplateAnalysisRepository repository;

        static BatchTemplateAnalysisDataController()
        {
            // Runs once per AppDomain; a failure makes every later use throw a
            // TypeInitializationException.
            repository = new BatchTemplateAnalysisRepository("labuser");
        }

        /// <summary>
        /// Gets a single instance of an BatchTemplateAnalysis
        /// </summary>
        /// <param name="ID">The BatchTemplateAnalysisID</param>
        public BatchTemplateAnalysis GetOne(int ID)
        {
            return repository.GetBatchTemplateAnalysisByBatchTemplateAnalysisID(ID);
        }

        public List<BatchTemplateAnalysis> GetMany(List<int> ID)
        {
            // Null throws, an empty list returns empty; results keep the order and duplicates of
            // the IDs.
            if (ID == null)
            {
                throw new Exception("You must supply an id for BatchTemplateAnalysis.GetMany.");
            }

            List<BatchTemplateAnalysis> retBatchTemplateAnalysissObjects = new List<BatchTemplateAnalysis>();

            foreach (int i in ID)
            {
                BatchTemplateAnalysis batchTemplateAnalysisObject = repository.GetBatchTemplateAnalysisByBatchTemplateAnalysisID(i);
                retBatchTemplateAnalysissObjects.Add(batchTemplateAnalysisObject);
            }

            return retBatchTemplateAnalysissObjects;
        }

        /// <summary>
        /// Gets all instances of an BatchTemplateAnalysis
        /// </summary>
        public List<BatchTemplateAnalysis> GetAll()
        {
            return repository.GetAllFromBatchTemplateAnalysis();
        }


        /// <summary>
        /// Inserts one instance of BatchTemplateAnalysis into the Database
        /// </summary>
        /// <param name="domainObject">BatchTemplateAnalysis to be instered</param>
        public BatchTemplateAnalysis InsertOne (BatchTemplateAnalysis domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts many instances of a BatchTemplateAnalysis into the Database
        /// </summary>
        /// <param name="domainObject">List of BatchTemplateAnalysiss to be instered</param>
        public List<BatchTemplateAnalysis> InsertMany(List<BatchTemplateAnalysis> domainObject)
        {
            // Inserts run one at a time with no shared transaction, so a failure can leave a
            // partial set.
            List<BatchTemplateAnalysis> ret = new List<BatchTemplateAnalysis>();

            foreach (BatchTemplateAnalysis obj in domainObject)
            {
                repository.Add(obj);
                ret.Add(obj);
            }

            return ret;
        }

        /// <summary>
        /// Updates an instance of a BatchTemplateAnalysis into the Database
        /// </summary>
        public void UpdateOne(BatchTemplateAnalysis domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates a List of instances of a BatchTemplateAnalysis into the Database
        /// </summary>
        public void UpdateMany(List<BatchTemplateAnalysis> domainObject)
        {
            foreach (BatchTemplateAnalysis endorsement in domainObject)
            {
                repository.Save(endorsement);
            }
        }

        /// <summary>
        /// Delete an instance of a BatchTemplateAnalysis from the Database
        /// </summary>
        /// <param name="domainObject">BatchTemplateAnalysis to be deleted</param>
        public void DeleteOne(BatchTemplateAnalysis domainObject)
        {
            repository.Remove(domainObject.BatchTemplateAnalysisID);
        }
        /// <summary>
        /// Deletes a List of instances of a BatchTemplateAnalysis from the Database
        /// </summary>
        /// <param name="domainObject">List of BatchTemplateAnalysiss to be deleted</param>
        public void DeleteMany(List<BatchTemplateAnalysis> domainObject)
        {
            // Deletes run one by one; the rows removed before a failure stay removed.
            foreach (BatchTemplateAnalysis obj in domainObject)
            {
                repository.Remove(obj.BatchTemplateAnalysisID);
            }
        }

        /// <summary>
        /// Gets all instances of a BatchTemplateAnalysis given a BatchID
        /// </summary>
        /// <param name="batchID">The BatchID</param>
        public List<BatchTemplateAnalysis> GetBatchTemplateAnalysisByBatchID(long batchID)
        {
            return repository.GetBatchTemplateAnalysisByBatchID(batchID);
        }

        /// <summary>
        /// Finds instances of a BatchTemplateAnalysis from the Database
        /// </summary>
        /// <param name="domainObject">BatchTemplateAnalysis object containing the search parameters</param>
        public List<BatchTemplateAnalysis> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects must be an object[] of at least 3 entries, each null or a boxed bool,
            // or the cast throws.
            bool? sampleEmailRequiredFrom = (bool?)domainObject.SearchObjects[0];
            bool? sampleEmailRequiredTo = (bool?)domainObject.SearchObjects[1];
            bool? batchReportRequiredFrom = (bool?)domainObject.SearchObjects[2];
            // SearchInts needs 6 entries, SearchStrings 3 and SearchBigInts 2.
            int? batchEmailIDFrom = domainObject.SearchInts[0];
            int? batchEmailIDTo = domainObject.SearchInts[1];
            int? batchEmailIDOp = domainObject.SearchInts[2];
            int? sampleEmailDraftIDFrom = domainObject.SearchInts[3];
            int? sampleEmailDraftIDTo = domainObject.SearchInts[4];
            int? sampleEmailDraftIDOp = domainObject.SearchInts[5];
            string userIDTo = domainObject.SearchStrings[0];
            string userIDFromOp = domainObject.SearchStrings[1];
            string userIDToOp = domainObject.SearchStrings[2];
            long? BatchIDFrom = domainObject.SearchBigInts[0];
            long? BatchIDTo = domainObject.SearchBigInts[1];

            // Arguments are positional and must follow the repository signature order exactly,
            // which differs from the order in which they are read above.
            return repository.GetBatchTemplateAnalysisSearch(BatchIDFrom, BatchIDTo, batchEmailIDFrom, batchEmailIDTo, batchEmailIDOp, sampleEmailRequiredFrom, sampleEmailRequiredTo, sampleEmailDraftIDFrom, batchReportRequiredFrom, sampleEmailDraftIDTo, sampleEmailDraftIDOp, userIDTo, userIDFromOp, userIDToOp);
        }
    }
}
