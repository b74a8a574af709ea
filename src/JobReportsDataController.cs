/*
 * Adapts a JobReports repository to the generic IDALDataController contract, giving callers
 * Int32-keyed get, insert, update, delete and search operations. Every method forwards to one
 * static repository shared by all instances. The batch methods loop over the single-item
 * repository calls. Search unpacks a positional WCFSearchParameter into the repository's fixed
 * argument list.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobReportsDataController : IDALDataController<JobReports>
	{
		/// <summary>
		/// The static constructor builds this once before any member runs, and every instance and
		/// thread then shares it; if construction throws, the type cannot be used at all.
		/// </summary>
		private static BraveNor.LIMS.DAL.DataAccess.JobReportsRepository repository;
		
        static JobReportsDataController()
        {
            repository = new JobReportsRepository("Oblavan");
        }
        public JobReports GetOne(Int32 iD)
        {
			return repository.GetJobReportsByJobReportsID(iD);
		}
		public List<JobReports> GetMany(List<Int32> iD)
        {
			// A null list is rejected up front. An empty list returns an empty list, and duplicate
			// ids cause repeated lookups with repeated entries in the result.
			if(iD == null) 
            {
				throw new System.Exception("You must supply an id for JobReports.GetMany.");
			}
			List<JobReports> retVal = new List<JobReports>();
			foreach (Int32 item in iD)
            {
			   retVal.Add(repository.GetJobReportsByJobReportsID(item));
            }
			return retVal;
		}
		public List<JobReports> GetAll()
        {
			return repository.GetAllFromJobReports();
		}
		public JobReports InsertOne
            (
                JobReports domainObject
            )
        {
			// Null means there is no caller transaction; the overload below passes one through so
			// the insert can join it.
			repository.Add(domainObject, null);
            return domainObject;
		}

        public JobReports InsertOne
            (
                JobReports domainObject, DbTransaction dbTransaction
            )
        {
            repository.Add(domainObject, dbTransaction);
            return domainObject;
        }

		public List<JobReports> InsertMany(List<JobReports> domainObject)
        {
			List<JobReports> retVal = new List<JobReports>();
            foreach (JobReports item in domainObject)
            {
                // Each item gets its own Add with no transaction, so if a later item throws, the
                // earlier Adds have already run.
                repository.Add(item, null);
                retVal.Add(item);
            }
            return retVal;
		}

		public void UpdateOne(JobReports domainObject)
        {
		    repository.Save(domainObject);
		}

		public void UpdateMany(List<JobReports> domainObject)
        {
            foreach (JobReports item in domainObject)
            {
                repository.Save(item);
            }
        }

		public void DeleteOne(JobReports domainObject)
        {
			repository.Remove(domainObject.JobReportsID);
		}

		public void DeleteMany(List<JobReports> domainObject)
        {
            foreach (JobReports item in domainObject)
            {
                repository.Remove(item.JobReportsID);
            }
		}

		public List<JobReports> Search(WCFSearchParameter domainObject)
        {
			// Arguments are positional. The parameter must carry at least nine SearchInts, one
			// SearchBigInts, three SearchStrings and two SearchObjects. The two object slots are
			// taken in reverse order, index 1 before index 0, and each must be null or a Boolean
			// or the cast throws.
			return repository.GetJobReportsSearch(
			    domainObject.SearchInts[0],
			    domainObject.SearchInts[1],
			    domainObject.SearchBigInts[0],
			    domainObject.SearchInts[2],
			    domainObject.SearchInts[3],
			    (Boolean?)domainObject.SearchObjects[1],
			    domainObject.SearchInts[4],
			    (Boolean?)domainObject.SearchObjects[0],
			    domainObject.SearchInts[5],
			    domainObject.SearchInts[6],
			    domainObject.SearchInts[7],
			    domainObject.SearchInts[8],
			    domainObject.SearchStrings[0],
			    domainObject.SearchStrings[1],
			    domainObject.SearchStrings[2]
		        );
		}
    }
}
