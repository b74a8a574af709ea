/*
 * Gives callers create, read, update, delete and search access to workflow node cost items, and
 * every method hands its work to one static WorkflowNodeCostItemRepository. The batch methods loop
 * over the single-item repository calls. They keep the input order and make one call per element.
 * Search turns a WCFSearchParameter's positional arrays into the repository's named filter
 * arguments. No state is kept between calls other than the shared repository.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// WorkflowNodeCostItemDataController Class
    /// </summary>
    public class WorkflowNodeCostItemDataController : IDALDataController<WorkflowNodeCostItem>
    {
        //declare object "repository" of class "WorkflowNodeCostItemRepository"
        private static WorkflowNodeCostItemRepository repository;

        //static constructor
        static WorkflowNodeCostItemDataController()
        {
            // If the repository constructor throws here, the runtime wraps the error in a
            // TypeInitializationException and the class stays unusable for the rest of the
            // application domain.
            repository = new WorkflowNodeCostItemRepository("Oblavan");
        }

        #region "Retrieve"
        /// <summary>
        /// GetOne
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public WorkflowNodeCostItem GetOne(int iD)
        {
            // A pure pass-through; whatever the repository gives back for an unknown ID reaches
            // the caller unchanged.
            return repository.GetWorkflowNodeCostItemByWorkflowNodeCostItemID(iD);
        }

        /// <summary>
        /// GetMany
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<WorkflowNodeCostItem> GetMany(List<int> iD)
        {
            // Only a null list is rejected, and it raises a plain Exception; an empty list passes
            // and yields an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for WorkflowNodeCostItem.GetMany.");

            List<WorkflowNodeCostItem> items = new List<WorkflowNodeCostItem>();
            // One repository call per ID, in input order, so the result lines up index by index
            // with the input; duplicates are not merged, e.g. [4, 4, 9] makes three calls and
            // returns three items.
            foreach (int id in iD)
            {
                items.Add(repository.GetWorkflowNodeCostItemByWorkflowNodeCostItemID(id));
            }
            return items;
        }

        /// <summary>
        /// GetAll
        /// </summary>
        /// <returns></returns>
        public List<WorkflowNodeCostItem> GetAll()
        {
            return repository.GetAllFromWorkflowNodeCostItem();
        }
        #endregion

        #region "Create"
        /// <summary>
        /// InsertOne
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public WorkflowNodeCostItem InsertOne(WorkflowNodeCostItem domainObject)
        {
            // Returns the same reference the caller passed in, not a fresh object read back from
            // the store.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// InsertMany
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<WorkflowNodeCostItem> InsertMany(List<WorkflowNodeCostItem> domainObject)
        {
            List<WorkflowNodeCostItem> items = new List<WorkflowNodeCostItem>();
            // Each item gets its own Add call, with no transaction around the loop here. If the
            // third of five adds throws, the first two calls have already run and the list is
            // never returned. A null list throws NullReferenceException at the foreach.
            foreach (WorkflowNodeCostItem e in domainObject)
            {
                repository.Add(e);
                items.Add(e);
            }
            return items;
        }
        #endregion

        #region "Update"
        /// <summary>
        /// UpdateOne
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(WorkflowNodeCostItem domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// UpdateMany
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<WorkflowNodeCostItem> domainObject)
        {
            // Same one-call-per-item pattern as InsertMany; an exception part way stops the loop
            // after the earlier saves have run.
            foreach (WorkflowNodeCostItem e in domainObject)
            {
                repository.Save(e);
            }
        }
        #endregion

        #region "Delete"
        /// <summary>
        /// DeleteOne
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteOne(WorkflowNodeCostItem domainObject)
        {
            // Only the key is sent to the repository, so a caller needs just
            // WorkflowNodeCostItemID set on the object.
            repository.Remove(domainObject.WorkflowNodeCostItemID);
        }

        /// <summary>
        /// DeleteMany
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<WorkflowNodeCostItem> domainObject)
        {
            foreach (WorkflowNodeCostItem e in domainObject)
            {
                repository.Remove(e.WorkflowNodeCostItemID);
            }
        }
        #endregion

        #region "Custom"
        /// <summary>
        /// Search
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<WorkflowNodeCostItem> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool; any other type makes this cast throw
            // InvalidCastException. A null is passed on as a null Active argument.
            bool? _Active = (bool?)(domainObject.SearchObjects[0]);

            // The slots are positional. SearchInts needs at least nine entries and SearchStrings
            // at least two, filled in exactly this order by the caller. A shorter collection
            // throws before the repository is reached.
            int? _WorkflowNodeCostItemID = domainObject.SearchInts[0];
            int? _WorkflowNodeID = domainObject.SearchInts[1];
            int? _CostItemID = domainObject.SearchInts[2];
            int? _CostItemCategoryID = domainObject.SearchInts[3];
            int? _CostItemUnitID = domainObject.SearchInts[4];
            int? _Flags = domainObject.SearchInts[5];
            int? _CostCodeOp = domainObject.SearchInts[6];
            int? _LocationID = domainObject.SearchInts[7];
            int? _LastUpdatedByOp = domainObject.SearchInts[8];

            string _CostCode = domainObject.SearchStrings[0];
            string _ObjectKey = domainObject.SearchStrings[1];


            // Only the cost code is paired with its operator through SearchHelper.StringOp.
            // LastUpdatedByOp goes over as a bare value and ObjectKey as raw text. The argument
            // order differs from the order the slots are read, so a change on either side must be
            // checked against the repository signature.
            var retList = repository.GetWorkflowNodeCostItemSearch(_WorkflowNodeCostItemID,
                                                                   _WorkflowNodeID,
                                                                   _CostItemID,
                                                                   _CostItemCategoryID,
                                                                   _CostItemUnitID,
                                                                   SearchHelper.StringOp(_CostCodeOp,
                                                                                         _CostCode),
                                                                   _Active,
                                                                   _Flags,
                                                                   _LocationID,
                                                                   _LastUpdatedByOp,
                                                                   _ObjectKey);
            
            return retList;
        }

        public List<WorkflowNodeCostItem> GetManyWorkFlowNodeCostItemByWorkFlowNodeIds(string ids)
        {
            // The ids string is handed over untouched; its expected format is whatever
            // GetManyWorkflowNodeCostItemByWorkflowNodeID parses.
            return repository.GetManyWorkflowNodeCostItemByWorkflowNodeID(ids);
        }
        #endregion

    }
}
