/*
 * Provides create, read, update, delete and search for job result export settings through a single
 * repository instance that all controller objects share through a static field. The list methods
 * call the single-item repository methods once per element in order, so nothing is batched here
 * and a mid-list failure leaves the earlier elements already handled. Search reads two bool slots,
 * seven int slots, one long slot and two string slots, and passes them to the repository in an
 * order that differs from the order they are read.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Web;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobResultExportsDataController : IDALDataController<JobResultExports>
    {
        /// <summary>
        /// Shared static state, set up once by the static constructor before this class is first
        /// used.
        /// </summary>
        private static JobResultExportsRepository repository;
        static JobResultExportsDataController()
        {
            repository = new JobResultExportsRepository("Oblavan");
        }

        public JobResultExports GetOne(int iD)
        {
            return repository.GetJobResultExportsByJobResultExportsID(iD);
        }
		
		/// <summary>
		/// A null id list throws. An empty one gives an empty result, and each id, including a
		/// repeated one, yields one repository lookup in input order.
		/// </summary>
		public List<JobResultExports> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobResultExports.GetMany.");
            }
            else
            {
                List<JobResultExports> list = new List<JobResultExports>();
                foreach (int id in iD)
                {
                    list.Add(repository.GetJobResultExportsByJobResultExportsID(id));
                }
                return list;
            }
        }
		
		public List<JobResultExports> GetAll()
        {
            return repository.GetAllFromJobResultExports();
        }

        /// <summary>
        /// Hands back the same instance passed to Add, so the caller sees any state Add set on it.
        /// </summary>
        public JobResultExports InsertOne(JobResultExports domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
		
		/// <summary>
		/// The result list contains the same references as the input, in the same order. A null
		/// input throws when the foreach begins.
		/// </summary>
		public List<JobResultExports> InsertMany(List<JobResultExports> domainObject)
        {
            List<JobResultExports> rtnList = new List<JobResultExports>();
            foreach(JobResultExports jobResultExport in domainObject)
			{
                repository.Add(jobResultExport);
                rtnList.Add(jobResultExport);
			}  
            return rtnList;
        }

        public void UpdateOne(JobResultExports domainObject)
        {
            repository.Save(domainObject);
        }
		
		public void UpdateMany(List<JobResultExports> domainObject)
        {
            foreach(JobResultExports jobResultExport in domainObject)
			{
                repository.Save(jobResultExport);
			}
        }

        /// <summary>
        /// Only JobResultExportsID decides which record is removed.
        /// </summary>
        public void DeleteOne(JobResultExports domainObject)
        {
            repository.Remove(domainObject.JobResultExportsID);
        }
		
		public void DeleteMany(List<JobResultExports> domainObject)
        {
            foreach(JobResultExports jobResultExport in domainObject)
			{
                repository.Remove(jobResultExport.JobResultExportsID);
			}
        }
		
		/// <summary>
		/// Slot layout is fixed: SearchObjects[0] and [1] are bools, SearchInts[0] to [6],
		/// SearchBigInts[0] and SearchStrings[0] and [1]. A caller must populate every slot,
		/// because a short array throws.
		/// </summary>
		public List<JobResultExports> Search(WCFSearchParameter domainObject)
        {
            bool? exportsToCSV = (bool?)domainObject.SearchObjects[0];
            bool? exportsToCustomerLIMS = (bool?)domainObject.SearchObjects[1];
            int? hoursToWait = domainObject.SearchInts[0];
            int? minutesToWait = domainObject.SearchInts[1];
            int? jobResultExportsID = domainObject.SearchInts[2];
            int? jobResultsExportTypeID = domainObject.SearchInts[3];            
			// This operator code is later paired with jobNumber in StringOp, not with the numeric
			// value read from SearchBigInts.
			int? lastResultExportedNumberOp = domainObject.SearchInts[4];
            int? daysToWait = domainObject.SearchInts[5];
            int? locationID = domainObject.SearchInts[6];
			// A 64-bit value, read from its own SearchBigInts array rather than SearchInts.
			long? lastResultExportedNumber = domainObject.SearchBigInts[0];
            string jobNumber = domainObject.SearchStrings[0];
            string exportFileName = domainObject.SearchStrings[1];
            // Arguments are positional, so their order here must match the repository signature.
            // jobNumber is the only string combined with an operator; exportFileName is passed as
            // is.
            return repository.GetJobResultExportsSearch(hoursToWait,minutesToWait,lastResultExportedNumber,jobResultExportsID,jobResultsExportTypeID,SearchHelper.StringOp(lastResultExportedNumberOp, jobNumber),exportsToCSV,daysToWait,locationID,exportFileName,exportsToCustomerLIMS);
        }
	}
}
