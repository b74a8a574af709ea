/*
 * Forwards WorkflowNodeAnalysis reads, inserts, updates and deletes to one static repository,
 * running list operations as loops of single-item calls in list order. It adds a delete that goes
 * through RemoveCustom and a lookup by a string of workflow node IDs. Its Search passes the
 * positional slots to the repository in slot order.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkflowNodeAnalysisDataController : IDALDataController<WorkflowNodeAnalysis>
    {
        static WorkflowNodeAnalysisRepository repository;

        /// <summary>
        /// Runs once for the type, so every instance shares the repository.
        /// </summary>
        static WorkflowNodeAnalysisDataController()
        {
            repository = new WorkflowNodeAnalysisRepository("Oblavan");
        }
      
        public WorkflowNodeAnalysis GetOne(int iD)
        {
            return repository.GetWorkflowNodeAnalysisByWorkflowNodeAnalysisID(iD);
        }

        /// <summary>
        /// A null list throws and an empty list returns empty. Duplicate IDs cause repeated
        /// lookups.
        /// </summary>
        public List<WorkflowNodeAnalysis> GetMany(List<int> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for WorkflowNodeAnalysis.GetMany."); }
            List<WorkflowNodeAnalysis> returnValue = new List<WorkflowNodeAnalysis>();

            foreach (var i in iD)
            {
                returnValue.Add(repository.GetWorkflowNodeAnalysisByWorkflowNodeAnalysisID(i));
            }

            return returnValue;
        }

        public List<WorkflowNodeAnalysis> GetAll()
        {
            return repository.GetAllFromWorkflowNodeAnalysis();
        }

        public WorkflowNodeAnalysis InsertOne(WorkflowNodeAnalysis domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        public List<WorkflowNodeAnalysis> InsertMany(List<WorkflowNodeAnalysis> domainObject)
        {
            List<WorkflowNodeAnalysis> returnValue = new List<WorkflowNodeAnalysis>();
            foreach (var o in domainObject)
            {
                repository.Add(o);

                returnValue.Add(o);
            }

            return returnValue;
        }

        public void UpdateOne(WorkflowNodeAnalysis domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<WorkflowNodeAnalysis> domainObject)
        {
            foreach (var o in domainObject)
            {
                repository.Save(o);
            }
        }

        public void DeleteOne(WorkflowNodeAnalysis domainObject)
        {
            repository.Remove(domainObject.WorkflowNodeAnalysisID);
        }

        /// <summary>
        /// Routes to RemoveCustom instead of Remove, while DeleteMany below still uses Remove.
        /// </summary>
        public void DeleteOneCustom(WorkflowNodeAnalysis domainObject)
        {
            repository.RemoveCustom(domainObject.WorkflowNodeAnalysisID);
        }

        /// <summary>
        /// Stops at the first exception, leaving the earlier items removed.
        /// </summary>
        public void DeleteMany(List<WorkflowNodeAnalysis> domainObject)
        {
            foreach (var o in domainObject)
            {
                repository.Remove(o.WorkflowNodeAnalysisID);
            }
        }               
        /// <summary>
        /// SearchInts needs at least 8 entries and SearchStrings at least 1. Unlike the other
        /// controllers' searches, no slot here is combined through SearchHelper.StringOp.
        /// </summary>
        public List<WorkflowNodeAnalysis> Search(WCFSearchParameter domainObject)
        {
            int? workflowNodeAnalysisID = domainObject.SearchInts[0];
            int? workflowID = domainObject.SearchInts[1];
            int? flags = domainObject.SearchInts[2];
            int? createdBy = domainObject.SearchInts[3];
            int? workflowNodeID = domainObject.SearchInts[4];
            int? iD = domainObject.SearchInts[5];
            int? workflowNodeAnalysisID_multi = domainObject.SearchInts[6];
            int? flags_multi = domainObject.SearchInts[7];
            string comments = domainObject.SearchStrings[0];

            return repository.GetWorkflowNodeAnalysisSearch(workflowNodeAnalysisID, workflowID, flags, createdBy, workflowNodeID, iD, workflowNodeAnalysisID_multi, flags_multi, comments);

        }
        
        /// <summary>
        /// ids goes to the repository unchanged, and its parsing and format are left to the
        /// repository.
        /// </summary>
        public System.Collections.Generic.List<WorkflowNodeAnalysis> GetManyWorkFlowNodeAnalysisByWorkFlowNodeIds(string ids)
        {
            return repository.GetManyWorkflowNodeAnalysisByWorkflowNodeID(ids);
        }
    }
}
