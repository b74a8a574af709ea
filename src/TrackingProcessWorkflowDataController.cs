/*
 * Forwards TrackingProcessWorkflow reads, inserts, updates and deletes, keyed by the Int32
 * TrackingProcessWorkflowID, to a single static repository built once and shared by all instances.
 * Batch methods repeat the single-item repository calls in a loop without any transaction
 * argument. Search passes three integer slots and one string slot straight through.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TrackingProcessWorkflowDataController : IDALDataController<TrackingProcessWorkflow>
	{
		/// <summary>
		/// The static constructor sets this once, and every instance uses the same object.
		/// </summary>
		private static BraveNor.LIMS.DAL.DataAccess.TrackingProcessWorkflowRepository repository;
		
        static TrackingProcessWorkflowDataController()
        {
            repository = new TrackingProcessWorkflowRepository("Oblavan");
        }
        public TrackingProcessWorkflow GetOne(Int32 iD)
        {
			return repository.GetTrackingProcessWorkflowByTrackingProcessWorkflowID(iD);
		}
		public List<TrackingProcessWorkflow> GetMany(List<Int32> iD)
        {
			// A null list is rejected with a plain Exception; an empty list returns an empty
			// result.
			if(iD == null) 
            {
				throw new System.Exception("You must supply an id for TrackingProcessWorkflow.GetMany.");
			}
			List<TrackingProcessWorkflow> retVal = new List<TrackingProcessWorkflow>();
			foreach (Int32 item in iD)
            {
			   retVal.Add(repository.GetTrackingProcessWorkflowByTrackingProcessWorkflowID(item));
            }
			return retVal;
		}
		public List<TrackingProcessWorkflow> GetAll()
        {
			return repository.GetAllFromTrackingProcessWorkflow();
		}
		public TrackingProcessWorkflow InsertOne
            (
                TrackingProcessWorkflow domainObject
            )
        {
			repository.Add(domainObject);
            // The caller gets back its own instance.
            return domainObject;
		}
		public List<TrackingProcessWorkflow> InsertMany(List<TrackingProcessWorkflow> domainObject)
        {
			List<TrackingProcessWorkflow> retVal = new List<TrackingProcessWorkflow>();
            foreach (TrackingProcessWorkflow item in domainObject)
            {
                repository.Add(item);
                retVal.Add(item);
            }
            return retVal;
		}

		public void UpdateOne(TrackingProcessWorkflow domainObject)
        {
		    repository.Save(domainObject);
		}

		public void UpdateMany(List<TrackingProcessWorkflow> domainObject)
        {
            foreach (TrackingProcessWorkflow item in domainObject)
            {
                // Each Save runs independently, so if one throws, later items are not saved and
                // earlier ones already were.
                repository.Save(item);
            }
        }

		/// <summary>
		/// Deletion uses only the object's TrackingProcessWorkflowID.
		/// </summary>
		public void DeleteOne(TrackingProcessWorkflow domainObject)
        {
			repository.Remove(domainObject.TrackingProcessWorkflowID);
		}

		public void DeleteMany(List<TrackingProcessWorkflow> domainObject)
        {
            foreach (TrackingProcessWorkflow item in domainObject)
            {
                repository.Remove(item.TrackingProcessWorkflowID);
            }
		}

		public List<TrackingProcessWorkflow> Search(WCFSearchParameter domainObject)
        {
			// Needs at least three SearchInts entries and one SearchStrings entry, passed in index
			// order.
			return repository.GetTrackingProcessWorkflowSearch(
			    domainObject.SearchInts[0],
			    domainObject.SearchInts[1],
			    domainObject.SearchInts[2],
			    domainObject.SearchStrings[0]
		        );
		}
    }
}
