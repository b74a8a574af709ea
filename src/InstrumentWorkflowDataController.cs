/*
 * Serves InstrumentWorkflow records by delegating every IDALDataController operation to one static
 * InstrumentWorkflowRepository, built once in the static constructor and shared by all instances.
 * Single-item calls pass straight through, and list calls repeat the single-item repository call
 * for each element in list order. Search maps positional values from a WCFSearchParameter onto one
 * repository search call.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InstrumentWorkflowDataController : IDALDataController<InstrumentWorkflow>
    {
        /// <summary>
        /// This static field is shared by every instance, and the static constructor sets it before
        /// first use.
        /// </summary>
        static InstrumentWorkflowRepository repository;

        static InstrumentWorkflowDataController()
        {
            repository = new InstrumentWorkflowRepository("Oblavan");
        }

        public InstrumentWorkflow GetOne(Int32 iD)
        {
            return repository.GetInstrumentWorkflowByInstrumentWorkFlowID(iD);
        }

        /// <summary>
        /// A null list throws a plain Exception. Otherwise the method makes one repository lookup
        /// per id and adds each result unchecked, keeping input order and duplicates.
        /// </summary>
        public List<InstrumentWorkflow> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for InstrumentWorkflow.GetMany.");
            }

            List<InstrumentWorkflow> returnCollection = new List<InstrumentWorkflow>();

            foreach (var id in iD)
            {
                returnCollection.Add(repository.GetInstrumentWorkflowByInstrumentWorkFlowID(id));
            }

            return returnCollection;
        }

        public List<InstrumentWorkflow> GetAll()
        {
            return repository.GetAllFromInstrumentWorkflow();
        }

        public InstrumentWorkflow InsertOne(InstrumentWorkflow domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Returns a new list with the same references in input order. Items passed to Add before a
        /// failing one are not undone here.
        /// </summary>
        public List<InstrumentWorkflow> InsertMany(List<InstrumentWorkflow> domainObject)
        {
            List<InstrumentWorkflow> returnObject = new List<InstrumentWorkflow>();

            foreach (InstrumentWorkflow instrumentWorkflow in domainObject)
            {
                repository.Add(instrumentWorkflow);
                returnObject.Add(instrumentWorkflow);
            }

            return returnObject;
        }

        public void UpdateOne(InstrumentWorkflow domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<InstrumentWorkflow> domainObject)
        {
            foreach (InstrumentWorkflow instrumentWorkflow in domainObject)
            {
                repository.Save(instrumentWorkflow);
            }
        }

        /// <summary>
        /// Deletion uses only InstrumentWorkFlowID; the object's other fields are ignored, and a
        /// null argument throws NullReferenceException.
        /// </summary>
        public void DeleteOne(InstrumentWorkflow domainObject)
        {
            repository.Remove(domainObject.InstrumentWorkFlowID);
        }

        public void DeleteMany(List<InstrumentWorkflow> domainObject)
        {
            foreach (InstrumentWorkflow instrumentWorkflow in domainObject)
            {
                repository.Remove(instrumentWorkflow.InstrumentWorkFlowID);
            }
        }

        /// <summary>
        /// Needs at least 1 SearchObjects entry (null or a boxed bool), 9 SearchInts and 2
        /// SearchStrings. There are no optional trailing slots, so any shorter array throws on
        /// indexing.
        /// </summary>
        public List<InstrumentWorkflow> Search(WCFSearchParameter domainObject)
        {
            bool? IsActive = (bool?)domainObject.SearchObjects[0];

            int? LocationID = domainObject.SearchInts[0];
            int? InstrumentID = domainObject.SearchInts[1];
            int? WorkFlowID = domainObject.SearchInts[2];
            int? ProcessStepNo = domainObject.SearchInts[3];
            int? ProcessStepModeID = domainObject.SearchInts[4];
            int? ProcessStepID = domainObject.SearchInts[5];
            // OverrideTypeQual pairs with OverrideType at SearchStrings[0] through
            // SearchHelper.StringOp.
            int? OverrideTypeQual = domainObject.SearchInts[6];
            int? InstrumentWorkflowManagerID = domainObject.SearchInts[7];
            // This int? value goes to the repository unchanged, with no qualifier.
            int? IsActiveAndIsOverridden = domainObject.SearchInts[8];

            string OverrideType = domainObject.SearchStrings[0];
            // InstrumentQcLimit is passed as raw text with no qualifier.
            string InstrumentQcLimit = domainObject.SearchStrings[1];

            // WorkFlowID comes first here although it sits at SearchInts[2], and LocationID from
            // index 0 comes second. Keep this order matched to the repository signature, not to
            // the arrays.
            return repository.GetInstrumentWorkflowSearch(
                WorkFlowID,
                LocationID,
                InstrumentID,
                ProcessStepNo,
                ProcessStepModeID,
                ProcessStepID,
                SearchHelper.StringOp(OverrideTypeQual, OverrideType),
                IsActive,
                InstrumentWorkflowManagerID,
                IsActiveAndIsOverridden,
                InstrumentQcLimit
            );
        }
    }
}
