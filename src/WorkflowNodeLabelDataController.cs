/*
 * Gives callers create, read, update, delete and search access to workflow node labels, and every
 * method hands its work to one static WorkflowNodeLabelRepository. The batch methods loop over
 * single-item repository calls in input order. Search maps a WCFSearchParameter's positional
 * arrays onto the repository's named filters. A string-keyed lookup returns the labels for a set
 * of workflow nodes.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// WorkflowNodeLabelDataController Class
    /// </summary>
    public class WorkflowNodeLabelDataController : IDALDataController<WorkflowNodeLabel>
    {
        //declare object "repository" of class "WorkflowNodeLabelRepository"
        private static WorkflowNodeLabelRepository repository;

        //static constructor
        static WorkflowNodeLabelDataController()
        {
            // If this constructor call throws, the class fails with TypeInitializationException
            // and stays unusable for the rest of the application domain.
            repository = new WorkflowNodeLabelRepository("Oblavan");
        }

        #region "Retrieve"
        /// <summary>
        /// GetOne
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public WorkflowNodeLabel GetOne(int iD)
        {
            // The repository's result for an unknown ID is returned unchanged.
            return repository.GetWorkflowNodeLabelByWorkflowNodeLabelID(iD);
        }

        /// <summary>
        /// GetMany
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<WorkflowNodeLabel> GetMany(List<int> iD)
        {
            // Only null is rejected, with a plain Exception; an empty list gives an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for WorkflowNodeLabel.GetMany.");

            List<WorkflowNodeLabel> items = new List<WorkflowNodeLabel>();
            // One lookup per ID in order; duplicate IDs give duplicate entries.
            foreach (int id in iD)
            {
                items.Add(repository.GetWorkflowNodeLabelByWorkflowNodeLabelID(id));
            }
            return items;
        }

        /// <summary>
        /// GetAll
        /// </summary>
        /// <returns></returns>
        public List<WorkflowNodeLabel> GetAll()
        {
            return repository.GetAllFromWorkflowNodeLabel();
        }
        #endregion

        #region "Create"
        /// <summary>
        /// InsertOne
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public WorkflowNodeLabel InsertOne(WorkflowNodeLabel domainObject)
        {
            // The caller's own reference is returned.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// InsertMany
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<WorkflowNodeLabel> InsertMany(List<WorkflowNodeLabel> domainObject)
        {
            List<WorkflowNodeLabel> items = new List<WorkflowNodeLabel>();
            // One Add per label with no transaction here; a failure part way leaves the earlier
            // adds done and returns nothing.
            foreach (WorkflowNodeLabel e in domainObject)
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
        public void UpdateOne(WorkflowNodeLabel domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// UpdateMany
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<WorkflowNodeLabel> domainObject)
        {
            // One Save per label; an exception stops the loop after the earlier saves.
            foreach (WorkflowNodeLabel e in domainObject)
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
        public void DeleteOne(WorkflowNodeLabel domainObject)
        {
            // Only WorkflowNodeLabelID is used from the object.
            repository.Remove(domainObject.WorkflowNodeLabelID);
        }

        /// <summary>
        /// DeleteMany
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<WorkflowNodeLabel> domainObject)
        {
            // One Remove per label in list order; a null list throws at the foreach.
            foreach (WorkflowNodeLabel e in domainObject)
            {
                repository.Remove(e.WorkflowNodeLabelID);
            }
        }
        #endregion

        #region "Custom"
        /// <summary>
        /// Search
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<WorkflowNodeLabel> Search(WCFSearchParameter domainObject)
        {
            // The slots are positional. SearchInts needs at least ten entries and SearchStrings at
            // least three, or the indexer throws before the repository is called.
            int? _WorkflowNodeLabelID = domainObject.SearchInts[0];
            int? _WorkflowNodeID = domainObject.SearchInts[1];
            int? _LabelTypeID = domainObject.SearchInts[2];
            int? _Flags = domainObject.SearchInts[3];
            int? _LocationID = domainObject.SearchInts[4];
            int? _CreatedByOp = domainObject.SearchInts[5];
            int? _Line1TextOp = domainObject.SearchInts[6];
            int? _Line2TextOp = domainObject.SearchInts[7];
            int? _LastUpdatedByOp = domainObject.SearchInts[8];
            int? _LabelTypeIDOp = domainObject.SearchInts[9];

            string _Line1Text = domainObject.SearchStrings[0];
            string _Line2Text = domainObject.SearchStrings[1];
            // The third string slot holds a created-on operator as text rather than a value. It is
            // passed as the last repository argument.
            string _CreatedOnOp = domainObject.SearchStrings[2];


            // Line1Text and Line2Text are each paired with their operator through
            // SearchHelper.StringOp. CreatedByOp, LastUpdatedByOp and LabelTypeIDOp go over as
            // bare values. LabelTypeID is sent both as a value and, separately, as an operator.
            var retList = repository.GetWorkflowNodeLabelSearch(_WorkflowNodeLabelID,
                                                                   _WorkflowNodeID,
                                                                   _LabelTypeID,
                                                                   SearchHelper.StringOp(_Line1TextOp,
                                                                                         _Line1Text),
                                                                   SearchHelper.StringOp(_Line2TextOp,
                                                                                         _Line2Text),
                                                                   _Flags,
                                                                   _LocationID,
                                                                   _CreatedByOp,
                                                                   _LastUpdatedByOp,
                                                                   _LabelTypeIDOp,
                                                                   _CreatedOnOp);
            
            
            return retList;
        }
        #endregion
        #region"ByWorkflowID"
        /// <summary>
        /// GetManyWorkFlowNodeLabelByWorkFlowNodeIds
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public List<WorkflowNodeLabel> GetManyWorkFlowNodeLabelByWorkFlowNodeIds(string ids)
        {
            // The ids string is passed through untouched; its format is whatever
            // GetManyWorkflowNodeLabelByWorkflowNodeID parses.
            return repository.GetManyWorkflowNodeLabelByWorkflowNodeID(ids);
        }
        #endregion

    }
}
