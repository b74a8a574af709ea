/*
 * Gives callers read, insert, update and delete access to job standards by forwarding each call to
 * one static JobStandardRepository shared by every instance. Batch methods loop and make one
 * single-item repository call per element. The digest-code-and-job lookup and the delete-by-job
 * method pass straight through to matching repository queries.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using DALBusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobStandardDataController : IDALDataController<DALBusinessEntities.JobStandard>
    {
        /// <summary>
        /// Assigned once by the static constructor before the class is first used; instance methods
        /// only read it.
        /// </summary>
        static JobStandardRepository repository;

        static JobStandardDataController()
        {
            repository = new JobStandardRepository("Oblavan");
        }

        public DALBusinessEntities.JobStandard GetOne(int iD)
        {
            return repository.GetJobStandardByJobStandardID(iD);
        }

        /// <summary>
        /// Returns the repository's list for the digest code and job ID pair unchanged.
        /// </summary>
        public List<DALBusinessEntities.JobStandard> GetOneByDigestCodeAndJobID(string digestCode, long jobId)
        {
            return repository.GetJobStandardByDigestCodeAndByJobID(digestCode, jobId);
        }

        public List<DALBusinessEntities.JobStandard> GetMany(List<int> iD)
        {
            // Null is refused; an empty list gives an empty result. Each id is looked up
            // separately, so output keeps input order and a repeated id is fetched twice.
            if (iD == null) { throw new Exception("You must supply an id for JobStandard.GetMany."); }

            List<DALBusinessEntities.JobStandard> entities = new List<DALBusinessEntities.JobStandard>();
            foreach (int id in iD)
            {
                entities.Add(repository.GetJobStandardByJobStandardID(id));
            }
            return entities;
        }

        public List<DALBusinessEntities.JobStandard> GetAll()
        {
            return repository.GetAllFromJobStandard();
        }

        public DALBusinessEntities.JobStandard InsertOne(DALBusinessEntities.JobStandard domainObject)
        {
            // Returns the same reference after Add, so anything Add sets on the object is visible
            // to the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<DALBusinessEntities.JobStandard> InsertMany(List<DALBusinessEntities.JobStandard> domainObject)
        {

            List<DALBusinessEntities.JobStandard> entities = new List<DALBusinessEntities.JobStandard>();
            foreach (DALBusinessEntities.JobStandard JobStandard in domainObject)
            {
                // One Add per item; if Add throws partway, earlier items are already added and the
                // exception propagates. A null list throws as the loop starts.
                repository.Add(JobStandard);
                entities.Add(JobStandard);
            }
            return entities;
        }

        public void UpdateOne(DALBusinessEntities.JobStandard domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<DALBusinessEntities.JobStandard> domainObject)
        {
            foreach (DALBusinessEntities.JobStandard JobStandard in domainObject)
            {
                repository.Save(JobStandard);
            }
        }

        public void DeleteOne(DALBusinessEntities.JobStandard domainObject)
        {
            // Deletion reads only JobStandardID from the object.
            repository.Remove(domainObject.JobStandardID);
        }

        public void DeleteMany(List<DALBusinessEntities.JobStandard> domainObject)
        {
            foreach (DALBusinessEntities.JobStandard JobStandard in domainObject)
            {
                repository.Remove(JobStandard.JobStandardID);
            }
        }

        public void DeleteJobStandardsByJobID(long iJobID)
        {
            repository.DeleteJobStandardsByJobID(iJobID);
        }


        public List<DALBusinessEntities.JobStandard> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            return (new List<DALBusinessEntities.JobStandard>());
        }
    }
}
