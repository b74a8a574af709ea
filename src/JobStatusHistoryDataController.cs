/*
 * Gives access to JobStatusHistory records by forwarding IDALDataController calls to one static
 * JobStatusHistoryRepository, which the static constructor creates once and every instance shares.
 * Besides the interface members, it adds two lookups that take long ids: one by history id and one
 * by job id. The list methods make one repository call per element in order. Search reads nothing
 * from its argument and returns a new empty list.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobStatusHistoryDataController : IDALDataController<JobStatusHistory>
    {
        /// <summary>
        /// Because this field is static, all instances share this repository, and it is set before
        /// any member runs.
        /// </summary>
        static JobStatusHistoryRepository repository;

        static JobStatusHistoryDataController()
        {
            repository = new JobStatusHistoryRepository("Oblavan");
        }

        public JobStatusHistory GetOne(Int32 iD)
        {
            return repository.GetJobStatusHistoryByJobStatusHistoryID(iD);
        }

        /// <summary>
        /// A null list throws a plain Exception. Otherwise each id is fetched separately, and the
        /// results, including duplicates, are added unchecked in input order.
        /// </summary>
        public List<JobStatusHistory> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id JobStatusHistory.GetMany.");
            }

            List<JobStatusHistory> returnCollection = new List<JobStatusHistory>();

            foreach (var id in iD)
            {
                returnCollection.Add(repository.GetJobStatusHistoryByJobStatusHistoryID(id));
            }

            return returnCollection;
        }

        public List<JobStatusHistory> GetAll()
        {
            return repository.GetAllFromJobStatusHistory();
        }

        /// <summary>
        /// This takes a long id, so values above Int32.MaxValue, which GetOne cannot accept, can be
        /// looked up here.
        /// </summary>
        public JobStatusHistory GetJobStatusHistoryByJobStatusHistoryID(long iD)
        {
            return repository.GetJobStatusHistoryByJobStatusHistoryID(iD);
        }

        /// <summary>
        /// Looks up by job id rather than history id, and returns the single JobStatusHistory the
        /// repository gives for that job.
        /// </summary>
        public JobStatusHistory GetJobStatusHistoryByJobID(long iD)
        {
            return repository.GetJobStatusHistoryByJobID(iD);
        }

        public JobStatusHistory InsertOne(JobStatusHistory domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Returns a new list with the same references in input order. Earlier items stay added if
        /// a later Add throws.
        /// </summary>
        public List<JobStatusHistory> InsertMany(List<JobStatusHistory> domainObject)
        {
            List<JobStatusHistory> returnObject = new List<JobStatusHistory>();

            foreach (JobStatusHistory job in domainObject)
            {
                repository.Add(job);
                returnObject.Add(job);
            }

            return returnObject;
        }

        public void UpdateOne(JobStatusHistory domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<JobStatusHistory> domainObject)
        {
            foreach (JobStatusHistory job in domainObject)
            {
                repository.Save(job);
            }
        }

        /// <summary>
        /// Only JobStatusHistoryID is read, and a null argument throws NullReferenceException.
        /// </summary>
        public void DeleteOne(JobStatusHistory domainObject)
        {
            repository.Remove(domainObject.JobStatusHistoryID);
        }

        public void DeleteMany(List<JobStatusHistory> domainObject)
        {
            foreach (JobStatusHistory job in domainObject)
            {
                repository.Remove(job.JobStatusHistoryID);
            }
        }

        /// <summary>
        /// Never calls the repository and never reads the argument, so even a null parameter
        /// returns a new empty list.
        /// </summary>
        public List<JobStatusHistory> Search(WCFSearchParameter domainObject)
        {
            return new List<JobStatusHistory>();
        }
    }
}
