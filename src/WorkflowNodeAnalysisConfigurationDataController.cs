/*
 * Forwards WorkflowNodeAnalysisConfiguration reads, inserts, updates and deletes to one static
 * repository, and the list methods loop over single-item calls in order. Besides the generic
 * interface members, it offers a lookup of configurations by a string of analysis IDs, passed to
 * the repository unchanged. Its Search maps positional slots onto the repository's search
 * arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkflowNodeAnalysisConfigurationDataController : IDALDataController<WorkflowNodeAnalysisConfiguration>
    {
        static WorkflowNodeAnalysisConfigurationRepository repository;

        /// <summary>
        /// Created once for the type, so all instances share it.
        /// </summary>
        static WorkflowNodeAnalysisConfigurationDataController()
        {
            repository = new WorkflowNodeAnalysisConfigurationRepository("Oblavan");
        }
      
        public WorkflowNodeAnalysisConfiguration GetOne(int iD)
        {
            return repository.GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationID(iD);
        }

        /// <summary>
        /// A null list throws. Each ID is fetched in turn, so result order and duplicates mirror
        /// the input.
        /// </summary>
        public List<WorkflowNodeAnalysisConfiguration> GetMany(List<int> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for WorkflowNodeAnalysisConfiguration.GetMany."); }
            List<WorkflowNodeAnalysisConfiguration> returnValue = new List<WorkflowNodeAnalysisConfiguration>();

            foreach (var i in iD)
            {
                returnValue.Add(repository.GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationID(i));
            }

            return returnValue;
        }

        public List<WorkflowNodeAnalysisConfiguration> GetAll()
        {
            return repository.GetAllFromWorkflowNodeAnalysisConfiguration();
        }

        public WorkflowNodeAnalysisConfiguration InsertOne(WorkflowNodeAnalysisConfiguration domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Items are added one at a time, with no rollback if a later Add fails.
        /// </summary>
        public List<WorkflowNodeAnalysisConfiguration> InsertMany(List<WorkflowNodeAnalysisConfiguration> domainObject)
        {
            List<WorkflowNodeAnalysisConfiguration> returnValue = new List<WorkflowNodeAnalysisConfiguration>();
            foreach (var o in domainObject)
            {
                repository.Add(o);

                returnValue.Add(o);
            }

            return returnValue;
        }

        public void UpdateOne(WorkflowNodeAnalysisConfiguration domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<WorkflowNodeAnalysisConfiguration> domainObject)
        {
            foreach (var o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Only the configuration ID is read from the object.
        /// </summary>
        public void DeleteOne(WorkflowNodeAnalysisConfiguration domainObject)
        {
            repository.Remove(domainObject.WorkflowNodeAnalysisConfigurationID);
        }

        public void DeleteMany(List<WorkflowNodeAnalysisConfiguration> domainObject)
        {
            foreach (var o in domainObject)
            {
                repository.Remove(o.WorkflowNodeAnalysisConfigurationID);
            }
        }               
        /// <summary>
        /// SearchInts needs at least 8 entries and SearchStrings at least 2.
        /// </summary>
        public List<WorkflowNodeAnalysisConfiguration> Search(WCFSearchParameter domainObject)
        {
            int? workflowNodeAnalysisConfigurationID = domainObject.SearchInts[0];
            int? flags = domainObject.SearchInts[1];
            int? reportTypeID = domainObject.SearchInts[2];
            int? iD = domainObject.SearchInts[3];
            int? workflowNodeAnalysisConfigurationID_multi = domainObject.SearchInts[4];
            int? flags_multi = domainObject.SearchInts[5];
            int? reportTypeID_multi = domainObject.SearchInts[6];
            int? iD_multi = domainObject.SearchInts[7];
            string name = domainObject.SearchStrings[0];
            string actionRequired = domainObject.SearchStrings[1];

            // flags_multi is paired with name through SearchHelper.StringOp and passed in the
            // third position. Every other value goes in as read, in repository order rather than
            // slot order.
            return repository.GetWorkflowNodeAnalysisConfigurationSearch(workflowNodeAnalysisConfigurationID, flags, SearchHelper.StringOp(flags_multi, name), reportTypeID, iD, workflowNodeAnalysisConfigurationID_multi, reportTypeID_multi, iD_multi, actionRequired);

        }
        
        /// <summary>
        /// The ids string is handed over untouched, so its format is whatever the repository's
        /// query expects.
        /// </summary>
        public System.Collections.Generic.List<WorkflowNodeAnalysisConfiguration> GetManyWorkFlowNodeAnalysisConfigurationByWorkFlowNodeAnalysisIds(string ids)
        {
            return repository.GetManyWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisID(ids);
        }
    }
}
