/*
 * Forwards every call for job normalise set records to one static repository that all instances
 * share, so the controller keeps no per-instance state. Batch methods loop over single-item
 * repository calls in list order. Search unpacks fixed positions of a WCFSearchParameter into the
 * arguments of one repository search.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobNormaliseSetDataController : IDALDataController<JobNormaliseSet>  
    {
        static JobNormaliseSetRepository repository;

        /// <summary>
        /// The static constructor runs once per application domain, so every instance of this
        /// controller uses the same repository built with the "Oblavan" argument.
        /// </summary>
        static JobNormaliseSetDataController()
        {
            repository = new JobNormaliseSetRepository("Oblavan");
        }
        public JobNormaliseSet GetOne(int iD)
        {
            return repository.GetJobNormaliseSetByJobNormaliseSetID(iD);
        }

        /// <summary>
        /// Each id is fetched with its own repository call, in input order. For example, ids [4, 9]
        /// return the record for 4 and then the record for 9, and a repeated id is fetched and
        /// added twice. A null list throws, and an empty list returns an empty list.
        /// </summary>
        public List<JobNormaliseSet> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobNormaliseSets.GetMany.");
            }

            List<JobNormaliseSet> result = new List<JobNormaliseSet>();
            foreach (int id in iD)
            {

                result.Add(repository.GetJobNormaliseSetByJobNormaliseSetID(id));
            }
            return result;
        }
        public List<JobNormaliseSet> GetAll()
        {
            return repository.GetAllFromJobNormaliseSet();
        }

        /// <summary>
        /// Returns the same reference that was passed to Add, not a fresh read from the store.
        /// </summary>
        public JobNormaliseSet InsertOne(JobNormaliseSet domainObject)
        {
            repository.Add(domainObject);
            return domainObject;

        }

        /// <summary>
        /// Adds the items in list order and returns a new list holding the same references. If Add
        /// throws partway, the loop stops and the earlier Add calls have already run.
        /// </summary>
        public List<JobNormaliseSet> InsertMany(List<JobNormaliseSet> domainObject)
        {
            List<JobNormaliseSet> result = new List<JobNormaliseSet>();
            foreach (JobNormaliseSet jobNormaliseSet in domainObject)
            {
                repository.Add(jobNormaliseSet);
                result.Add(jobNormaliseSet);

            }
            return result;
        }



        public void UpdateOne(JobNormaliseSet domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<JobNormaliseSet> domainObject)
        {
            foreach (JobNormaliseSet jobNormaliseSet in domainObject)
                repository.Save(jobNormaliseSet);

        }
        /// <summary>
        /// Only the object's JobNormaliseSetID is used, since the repository removes by key.
        /// </summary>
        public void DeleteOne(JobNormaliseSet domainObject)
        {
            repository.Remove(domainObject.JobNormaliseSetID);
        }
        public void DeleteMany(List<JobNormaliseSet> domainObject)
        {
            foreach (JobNormaliseSet jobNormaliseSet in domainObject)
                repository.Remove(jobNormaliseSet.JobNormaliseSetID);
        }
        /// <summary>
        /// SearchBigInts[0], SearchInts[0] to [2] and SearchStrings[0] are read by index, so those
        /// slots must exist or indexing throws.
        /// </summary>
        public List<JobNormaliseSet> Search(WCFSearchParameter domainObject)
        {
            Int64? JobID = domainObject.SearchBigInts[0];
            Int32? JobNumber = domainObject.SearchInts[0];
            Int32? JobYear = domainObject.SearchInts[1];
            Int32? NormaliseSetID = domainObject.SearchInts[2];
            String NormaliseSetName = domainObject.SearchStrings[0];

            return repository.GetJobNormaliseSetSearch(JobID, JobNumber, JobYear, NormaliseSetID, NormaliseSetName);
        }
    }
}
