/*
 * Forwards lookup, insert, update, delete and search requests for job workflow node labels to a
 * single static JobWorkflowNodeLabelRepository that all instances share. The bulk methods make one
 * repository call per item, in input order, so a failure partway through leaves the earlier items
 * already processed.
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

    public class JobWorkflowNodeLabelDataController : IDALDataController<JobWorkflowNodeLabel>
    {
        /// <summary>
        /// Created once by the static constructor and shared by every instance and thread in the
        /// application domain.
        /// </summary>
        private static JobWorkflowNodeLabelRepository repository;

        static JobWorkflowNodeLabelDataController()
        {
            repository = new JobWorkflowNodeLabelRepository("Oblavan");
        }

        public JobWorkflowNodeLabel GetOne(int iD)
        {
            return repository.GetJobWorkflowNodeLabelByJobWorkflowNodeLabelID(iD);           
        }

        /// <summary>
        /// Makes one repository call per id and keeps input order and duplicates; an empty list
        /// gives an empty result, and a null list throws before any call.
        /// </summary>
        public List<JobWorkflowNodeLabel> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobWorkflowNodeLabel.GetMany.");
            }

            List<JobWorkflowNodeLabel> list = new List<JobWorkflowNodeLabel>();

            foreach (int id in iD)
            {
                list.Add(repository.GetJobWorkflowNodeLabelByJobWorkflowNodeLabelID(id));
            }

            return list;
        }

        /// <summary>
        /// Rejects a null or empty XML string, then passes it on with the enum member's name as
        /// text and the optional locationID and flags, which are null when omitted.
        /// </summary>
        public List<JobWorkflowNodeLabel> GetManyJobWorkflowNodeLabelByCustomIDs(string strXMLSearchID, JobWorkflowNodeLabelGetMany fieldName, int? locationID = null, int? flags = null)
        {
            List<JobWorkflowNodeLabel> list = new List<JobWorkflowNodeLabel>();

            if (String.IsNullOrEmpty(strXMLSearchID))
            {
                throw new Exception("You must supply an XML containing  ids for JobWorkflowNodeLabelDataController.GetManyJobWorkflowNodeLabelByCustomIDs.");
            }
            list = repository.GetManyJobWorkflowNodeLabelByCustomIDs(strXMLSearchID, fieldName.ToString(), locationID, flags);            
            return list;
        }

        public List<JobWorkflowNodeLabel> GetAll()
        {
            return repository.GetAllFromJobWorkflowNodeLabel();
        }

        public JobWorkflowNodeLabel InsertOne(JobWorkflowNodeLabel domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns the same instances it was given, in order. If an Add throws, the earlier items
        /// have already been added and no list is returned.
        /// </summary>
        public List<JobWorkflowNodeLabel> InsertMany(List<JobWorkflowNodeLabel> domainObject)
        {
            List<JobWorkflowNodeLabel> newDomainObject = new List<JobWorkflowNodeLabel>();
            
            foreach (JobWorkflowNodeLabel jobWorkflowNodeLabel in domainObject)
            {                
                repository.Add(jobWorkflowNodeLabel);
                newDomainObject.Add(jobWorkflowNodeLabel);
            }

            return newDomainObject;
        }

        public void UpdateOne(JobWorkflowNodeLabel domainObject)
        {
            repository.Save(domainObject);            
        }

        public void UpdateMany(List<JobWorkflowNodeLabel> domainObject)
        {
            foreach (JobWorkflowNodeLabel jobWorkflowNodeLabel in domainObject)
            {
                repository.Save(jobWorkflowNodeLabel);
            }
        }

        /// <summary>
        /// Deletes by JobWorkflowNodeLabelID alone; the label's other fields are ignored.
        /// </summary>
        public void DeleteOne(JobWorkflowNodeLabel domainObject)
        {
            repository.Remove(domainObject.JobWorkflowNodeLabelID);            
        }

        public void DeleteMany(List<JobWorkflowNodeLabel> domainObject)
        {
            foreach (JobWorkflowNodeLabel jobWorkflowNodeLabel in domainObject)
            {
                repository.Remove(jobWorkflowNodeLabel.JobWorkflowNodeLabelID);
            }
        }

        

        /// <summary>
        /// Each filter comes from a fixed enum-indexed slot, so the arrays need elements at those
        /// indexes. The repository receives the values in the same order they are read, with null
        /// meaning the slot was empty.
        /// </summary>
        public List<JobWorkflowNodeLabel> Search(WCFSearchParameter domainObject)
        {
            int? jobWorkflowNodelabelID = domainObject.SearchInts[(int)WorkflowNodeLabelInts.ID];
            int? schemeID = domainObject.SearchInts[(int)WorkflowNodeLabelInts.SchemeID];
            int? jobWorkflowNodeID = domainObject.SearchInts[(int)WorkflowNodeLabelInts.JobWorkflowNodeID];
            int? jobID = domainObject.SearchInts[(int)WorkflowNodeLabelInts.JobID];
            int? labelType = domainObject.SearchInts[(int)WorkflowNodeLabelInts.LabelType];
            int? locationID = domainObject.SearchInts[(int)WorkflowNodeLabelInts.LocationId];
            string line1Text = domainObject.SearchStrings[(int)WorkflowNodeLabelSearchStrings.Line1Text];

            return repository.GetJobWorkflowNodeLabelSearch(jobWorkflowNodelabelID, schemeID, jobWorkflowNodeID, jobID, labelType, locationID, line1Text);
        }
    }
}
