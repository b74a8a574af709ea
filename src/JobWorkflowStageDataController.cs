/*
 * Forwards lookup, insert, update, delete and search requests for job workflow stages to a single
 * static JobWorkflowStageRepository that all instances share. Unlike the node and label
 * controllers, it has no lookup by an XML list of ids. The bulk methods work item by item, so a
 * failure partway through leaves the earlier items already processed.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Transactions;
    using BraveNor.LIMS.ServiceObjects;
    
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;

    public class JobWorkflowStageDataController : IDALDataController<JobWorkflowStage>
    {
        /// <summary>
        /// Created once by the static constructor and shared by every instance and thread in the
        /// application domain.
        /// </summary>
        private static JobWorkflowStageRepository repository;

        static JobWorkflowStageDataController()
        {
            repository = new JobWorkflowStageRepository("Oblavan");
        }

        public JobWorkflowStage GetOne(int iD)
        {
            return repository.GetJobWorkflowStageByJobWorkflowStageID(iD);           
        }

        /// <summary>
        /// Makes one call per id in list order, so duplicates are fetched twice and an empty list
        /// gives an empty result; only null is rejected.
        /// </summary>
        public List<JobWorkflowStage> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobWorkflowStage.GetMany.");
            }

            List<JobWorkflowStage> list = new List<JobWorkflowStage>();

            foreach (int id in iD)
            {
                list.Add(repository.GetJobWorkflowStageByJobWorkflowStageID(id));
            }

            return list;
        }

        public List<JobWorkflowStage> GetAll()
        {
            return repository.GetAllFromJobWorkflowStage();
        }

        public JobWorkflowStage InsertOne(JobWorkflowStage domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns the input instances in order after adding each one. An exception from Add stops
        /// the loop, and the earlier items stay added.
        /// </summary>
        public List<JobWorkflowStage> InsertMany(List<JobWorkflowStage> domainObject)
        {
            List<JobWorkflowStage> newDomainObject = new List<JobWorkflowStage>();
            
            foreach (JobWorkflowStage jobWorkflowStage in domainObject)
            {                
                repository.Add(jobWorkflowStage);
                newDomainObject.Add(jobWorkflowStage);
            }

            return newDomainObject;
        }

        public void UpdateOne(JobWorkflowStage domainObject)
        {
            repository.Save(domainObject);            
        }

        public void UpdateMany(List<JobWorkflowStage> domainObject)
        {
            foreach (JobWorkflowStage jobWorkflowStage in domainObject)
            {
                repository.Save(jobWorkflowStage);
            }
        }

        /// <summary>
        /// Uses only JobWorkflowStageID to delete; the other fields of the stage are not read.
        /// </summary>
        public void DeleteOne(JobWorkflowStage domainObject)
        {
            repository.Remove(domainObject.JobWorkflowStageID);            
        }

        public void DeleteMany(List<JobWorkflowStage> domainObject)
        {
            foreach (JobWorkflowStage jobWorkflowStage in domainObject)
            {
                repository.Remove(jobWorkflowStage.JobWorkflowStageID);
            }
        }

       

        /// <summary>
        /// Reads the filters from enum-indexed slots of the parameter's arrays, so each array must
        /// reach the highest index used. Empty slots reach the repository as null, in the same
        /// order as read.
        /// </summary>
        public List<JobWorkflowStage> Search(WCFSearchParameter domainObject)
        {
            int? iD = domainObject.SearchInts[(int)WorkflowStageSearchInts.ID];
            int? workflowID = domainObject.SearchInts[(int)WorkflowStageSearchInts.WorkflowID];
            int? workflowStageID = domainObject.SearchInts[(int)WorkflowStageSearchInts.WorkflowStageID];
            int? jobID = domainObject.SearchInts[(int)WorkflowStageSearchInts.JobID];
            int? priority = domainObject.SearchInts[(int)WorkflowStageSearchInts.Priority];
            int? locationID = domainObject.SearchInts[(int)WorkflowStageSearchInts.LocationID];
            int? flags = domainObject.SearchInts[(int)WorkflowStageSearchInts.Flags];
            string stageName = domainObject.SearchStrings[(int)WorkflowStageSearchStrings.StageName];

            return repository.GetJobWorkflowStageSearch(iD, workflowID, workflowStageID, jobID, priority, locationID, flags, stageName);
        }
    }
}
