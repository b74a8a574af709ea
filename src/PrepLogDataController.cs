/*
 * Serves PrepLog records from a PrepLogRepository shared by all instances. It covers lookups by
 * ID, by several IDs, by a job ID string and in full, plus writes and deletes at one record per
 * call. Deleting a job's preparations bypasses the repository: it builds a stored-procedure
 * command and runs it through ILSqlDataController.GenericSearch. Search reads both SearchInts and
 * SearchBigInts, because the job ID is a long.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PrepLogDataController : IDALDataController<PrepLog>
    {
        /// <summary>
        /// Static and shared by all instances, and created once by the static constructor before
        /// first use.
        /// </summary>
        private static PrepLogRepository repository;
        static PrepLogDataController()
        {
            repository = new PrepLogRepository("Oblavan");
        }
        public PrepLog GetOne(int iD)
        {
            return repository.GetPrepLogByPrepLogID(iD);
        }

        /// <summary>
        /// Makes the same repository call as GetOne, under another name.
        /// </summary>
        public PrepLog GetPrepLogByPrepLogID(int jobID)
        {
            return repository.GetPrepLogByPrepLogID(jobID);
        }

        public List<PrepLog> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for PrepLog.GetMany.");
            }
            List<PrepLog> items = new List<PrepLog>();
            // One repository call per ID, keeping input order and duplicates. For example, IDs 3,
            // 3 give two calls and two entries.
            foreach (var i in iD)
            {
                items.Add(repository.GetPrepLogByPrepLogID(i));
            }
            return items;
        }

        public List<PrepLog> GetAll()
        {
            return repository.GetAllFromPrepLog();
        }

        public List<PrepLog> GetManyPrepLogsByJobIDs(string jobIDs)
        {
            // The ID string is passed as a single value and is not parsed here.
            return repository.GetManyPrepLogsByJobIDs(jobIDs);
        }

        public PrepLog InsertOne(PrepLog domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<PrepLog> InsertMany(List<PrepLog> domainObject)
        {
            List<PrepLog> items = new List<PrepLog>();
            foreach(var d in domainObject)
            {
                repository.Add(d);
                items.Add(d);
            }
            return items;
        }

        public void UpdateOne(PrepLog domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<PrepLog> domainObject)
        {
            foreach(var d in domainObject)
            {
                repository.Save(d);
            }
        }

        public void DeleteOne(PrepLog domainObject)
        {
            repository.Remove(domainObject.PrepLogID);
        }

        public void DeleteMany(List<PrepLog> domainObject)
        {
            foreach (var d in domainObject)
            {
                repository.Remove(d.PrepLogID);
            }
        }

        public void DeleteJobPreparationByJobID(long iJobID)
        {
            // Zero or negative IDs return without touching the database.
            if (iJobID <= 0)
            {
                return;
            }
            ILSqlDataController iLSqlDataController = new ILSqlDataController();
            WCFSearchParameter wCFSearchParameter = new WCFSearchParameter();
            // The command text sits in the third slot, with the first two left null. For iJobID 42
            // it reads exec DeleteJobPreparationByJobID @jobID = 42.
            wCFSearchParameter.SearchObjects = new object[] { null, null, "exec DeleteJobPreparationByJobID @jobID = " + iJobID };
            // The result of GenericSearch is discarded, so the call is made only for the deletion
            // it runs.
            iLSqlDataController.GenericSearch(wCFSearchParameter, null);
        }

        public List<PrepLog> Search(WCFSearchParameter domainObject)
        {
            int? prepMethodID = domainObject.SearchInts[0];
            // The job ID comes from SearchBigInts, a separate array from SearchInts, so SearchInts
            // index 1 holds srj rather than the job.
            long? jobid = domainObject.SearchBigInts[0];
            int? srj = domainObject.SearchInts[1];
            int? clientSampleid = domainObject.SearchInts[2];
            int? weightUnitId = domainObject.SearchInts[3];
            int? volumeUnitId = domainObject.SearchInts[4];
            string weight = domainObject.SearchStrings[0];
            string volume = domainObject.SearchStrings[1];

            // volumeUnitId and volume are merged by SearchHelper.StringOp into one argument.
            // weightUnitId and weight stay as separate arguments.
            return repository.GetPrepLogSearch(prepMethodID, jobid, srj, SearchHelper.StringOp(volumeUnitId, volume), 
                clientSampleid, weightUnitId, weight);
        }
    }
}
