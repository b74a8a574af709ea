/*
 * Forwards Workflow reads, inserts, updates and deletes to one static WorkflowRepository, and the
 * list methods loop over single-item calls. Deleting comes in two forms, Remove and RemoveCustom,
 * chosen by which method the caller uses. Search turns positional slots, including one date, into
 * the repository's search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkflowDataController : IDALDataController<Workflow>
    {
        static WorkflowRepository repository;

        /// <summary>
        /// Runs once before first use, so every controller instance shares this repository and its
        /// "Oblavan" setting.
        /// </summary>
        static WorkflowDataController()
        {
            repository = new WorkflowRepository("Oblavan");
        }
      
        public Workflow GetOne(int iD)
        {
            return repository.GetWorkflowByWorkflowID(iD);
        }

        /// <summary>
        /// A null list throws. Results follow input order with one lookup per ID, duplicates
        /// included.
        /// </summary>
        public List<Workflow> GetMany(List<int> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for Workflow.GetMany."); }
            List<Workflow> returnValue = new List<Workflow>();

            foreach (var i in iD)
            {
                returnValue.Add(repository.GetWorkflowByWorkflowID(i));
            }

            return returnValue;
        }

        public List<Workflow> GetAll()
        {
            return repository.GetAllFromWorkflow();
        }

        public Workflow InsertOne(Workflow domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Each item is added and then echoed back. An exception from Add stops the loop with the
        /// earlier items already added.
        /// </summary>
        public List<Workflow> InsertMany(List<Workflow> domainObject)
        {
            List<Workflow> returnValue = new List<Workflow>();
            foreach (var o in domainObject)
            {
                repository.Add(o);

                returnValue.Add(o);
            }

            return returnValue;
        }

        public void UpdateOne(Workflow domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Workflow> domainObject)
        {
            foreach (var o in domainObject)
            {
                repository.Save(o);
            }
        }

        public void DeleteOne(Workflow domainObject)
        {
            repository.Remove(domainObject.WorkflowID);
        }

        /// <summary>
        /// Takes only the ID, like DeleteOne, but routes it to RemoveCustom; any difference between
        /// the two deletes lies in the repository.
        /// </summary>
        public void DeleteOneCustom(Workflow domainObject)
        {
            repository.RemoveCustom(domainObject.WorkflowID);
        }

        /// <summary>
        /// Uses Remove for every item, not RemoveCustom.
        /// </summary>
        public void DeleteMany(List<Workflow> domainObject)
        {
            foreach (var o in domainObject)
            {
                repository.Remove(o.WorkflowID);
            }
        }               
        /// <summary>
        /// Needs at least 10 SearchInts, 4 SearchStrings and 1 SearchDates entry. Here createdBy is
        /// an integer slot, not a name.
        /// </summary>
        public List<Workflow> Search(WCFSearchParameter domainObject)
        {
            int? flags = domainObject.SearchInts[0];
            int? createdBy = domainObject.SearchInts[1];
            int? workflowTypeID = domainObject.SearchInts[2];
            int? calculatorTypeID = domainObject.SearchInts[3];
            int? iD = domainObject.SearchInts[4];
            int? createdBy_multi = domainObject.SearchInts[5];
            int? workflowTypeID_multi = domainObject.SearchInts[6];
            int? calculatorTypeID_multi = domainObject.SearchInts[7];
            int? iD_multi = domainObject.SearchInts[8];
            int? flags_multi = domainObject.SearchInts[9];
            string name = domainObject.SearchStrings[0];
            string description = domainObject.SearchStrings[1];
            string comments = domainObject.SearchStrings[2];
            string actionRequired = domainObject.SearchStrings[3];
            DateTime? createdOn = domainObject.SearchDates[0];

            // Three slots are joined with text through SearchHelper.StringOp: createdBy_multi with
            // name, workflowTypeID_multi with description and calculatorTypeID_multi with
            // comments. The rest, including createdOn, pass through as read.
            return repository.GetWorkflowSearch(flags, SearchHelper.StringOp(createdBy_multi, name), createdBy, SearchHelper.StringOp(workflowTypeID_multi, description), workflowTypeID, calculatorTypeID, iD, SearchHelper.StringOp(calculatorTypeID_multi, comments), createdOn, iD_multi, flags_multi, actionRequired);

        }
    }
}
