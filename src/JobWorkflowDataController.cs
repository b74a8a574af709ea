/*
 * Passes create, read, update, delete and search calls for JobWorkflow records straight to one
 * static JobWorkflowRepository, built once from a fixed name when the class is first used. Lookups
 * take int ids. List methods make one repository call per element in input order, and no write
 * method here accepts a transaction.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobWorkflowDataController : IDALDataController<JobWorkflow>
    {
        private static JobWorkflowRepository repository;

        static JobWorkflowDataController()
        {
            repository = new JobWorkflowRepository("Oblavan");
        }

        public JobWorkflow GetOne(int iD)
        {
            return repository.GetJobWorkflowByJobWorkflowID(iD);
        }

        /// <summary>
        /// One repository call per id, results kept in input order; an empty list gives an empty
        /// result, and null throws a plain System.Exception.
        /// </summary>
        public List<JobWorkflow> GetMany(List<int> iD)
        {
            if (iD == null) { throw new System.Exception("You must supply an id for JobWorkflow.GetMany."); }

            var retList = new List<JobWorkflow>();
            foreach (var ID in iD)
            {
                retList.Add(repository.GetJobWorkflowByJobWorkflowID(ID));
            }

            return retList;
        }

        public List<JobWorkflow> GetAll()
        {
            return repository.GetAllFromJobWorkflow();
        }

        public JobWorkflow InsertOne(JobWorkflow domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<JobWorkflow> InsertMany(List<JobWorkflow> domainObject)
        {
            var retlist = new List<JobWorkflow>();
            foreach (var jobWorkflow in domainObject)
            {
                repository.Add(jobWorkflow);
                retlist.Add(jobWorkflow);
            }
            return retlist;
        }

        public void UpdateOne(JobWorkflow domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<JobWorkflow> domainObject)
        {
            foreach (var jobWorkflow in domainObject)
            {
                repository.Save(jobWorkflow);
            }
        }

        public void DeleteOne(JobWorkflow domainObject)
        {
            // Only JobWorkflowID is used; a null object throws before the repository is reached.
            repository.Remove(domainObject.JobWorkflowID);
        }

        public void DeleteMany(List<JobWorkflow> domainObject)
        {
            foreach (var jobWorkflow in domainObject)
            {
                repository.Remove(jobWorkflow.JobWorkflowID);
            }
        }

        /// <summary>
        /// Needs at least two SearchInts, one SearchStrings and one SearchBigInts entry. The id
        /// filter comes from SearchBigInts[0] even though GetOne takes an int, and Remarks is
        /// handed over as it is, with no string operator applied.
        /// </summary>
        public List<JobWorkflow> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            var JobID = domainObject.SearchInts[0];
            var JobWorkflowTypeID = domainObject.SearchInts[1];
            var Remarks = domainObject.SearchStrings[0];
            var JobWorkflowID = domainObject.SearchBigInts[0];

            return repository.GetJobWorkflowSearch(JobWorkflowID, JobID, JobWorkflowTypeID, Remarks);
        }
    }
}
