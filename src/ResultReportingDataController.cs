/*
 * Wraps a ResultReporting repository in the IDALDataController contract and adds job-scoped and
 * sample-scoped reads, XML insert and update, and delete by a list of ids. All calls go to one
 * static repository shared by every instance. Single-item reads and writes pass straight through,
 * while the batch methods loop over the single-item calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ResultReportingDataController : IDALDataController<ResultReporting>
	{
		/// <summary>
		/// The static constructor creates this once, and all instances reuse it.
		/// </summary>
		private static BraveNor.LIMS.DAL.DataAccess.ResultReportingRepository repository;
		
        static ResultReportingDataController()
        {
            repository = new ResultReportingRepository("Oblavan");
        }
        public ResultReporting GetOne(Int32 iD)
        {
			return repository.GetResultReportingByResultReportingID(iD);
		}
		public List<ResultReporting> GetMany(List<Int32> iD)
        {
			// A null id list is rejected; an empty one yields an empty result.
			if(iD == null) 
            {
				throw new System.Exception("You must supply an id for ResultReporting.GetMany.");
			}
			List<ResultReporting> retVal = new List<ResultReporting>();
			foreach (Int32 item in iD)
            {
			   retVal.Add(repository.GetResultReportingByResultReportingID(item));
            }
			return retVal;
		}
		public List<ResultReporting> GetAll()
        {
			return repository.GetAllFromResultReporting();
		}
		/// <summary>
		/// The job and sample lookups take Int64 keys, while GetOne uses the Int32 key that the
		/// interface requires.
		/// </summary>
		public List<ResultReporting> GetResultReportingsByJobID(Int64 jobID)
        {
			return repository.GetResultReportingsByJobID(jobID);
		}
		public List<ResultReporting> GetResultReportingsBySampleID(Int64 sampleID)
        {
			return repository.GetResultReportingsBySampleID(sampleID);
		}
		
		public List<ResultReporting> GetResultReportingByReportedUnitDiffByJobID(Int64 jobID)
        {
			return repository.GetResultReportingByReportedUnitDiffByJobID(jobID);
		}
		
		public ResultReporting InsertOne
            (
                ResultReporting domainObject
            )
        {
			repository.Add(domainObject);
            // Returns the same instance that was passed in, not a fresh read from storage.
            return domainObject;
		}
		public List<ResultReporting> InsertMany(List<ResultReporting> domainObject)
        {
			List<ResultReporting> retVal = new List<ResultReporting>();
            foreach (ResultReporting item in domainObject)
            {
                repository.Add(item);
                retVal.Add(item);
            }
            return retVal;
		}
		public List<ResultReporting> InsertResultReportingXML(string xml, long jobID)
        {
            List<ResultReporting> retVal = new List<ResultReporting>();
            repository.InsertResultReportingXML(xml, jobID);
            return retVal;
		}

        public void DeleteResultReportingByIDs(List<Int64> resultIDs)
        {
            // The ids are flattened into one comma-separated string for the repository, so [5, 12,
            // 40] becomes "5,12,40". An empty list yields an empty string, and a null list throws
            // from ToArray.
            Int64[] listid = resultIDs.ToArray();
            string ids = string.Join(",", listid);
            repository.DeleteResultReportingByIDs(ids);
        }
	

		public void UpdateOne(ResultReporting domainObject)
        {
		    repository.Save(domainObject);
		}

		public void UpdateMany(List<ResultReporting> domainObject)
        {
            foreach (ResultReporting item in domainObject)
            {
                repository.Save(item);
            }
        }

		public void DeleteOne(ResultReporting domainObject)
        {
			repository.Remove(domainObject.ResultReportingID);
		}

		public void DeleteMany(List<ResultReporting> domainObject)
        {
            foreach (ResultReporting item in domainObject)
            {
                // Deletes by key one item at a time; only each item's ResultReportingID is read.
                repository.Remove(item.ResultReportingID);
            }
		}
           
        public void UpdateResultReportingXML(string xml)
        {
            repository.UpdateResultReportingXML(xml);
        }
    }
}
