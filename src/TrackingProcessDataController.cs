/*
 * Exposes TrackingProcess storage through the IDALDataController contract. It forwards each
 * Int32-keyed read, insert, update and delete to one static repository shared by all instances.
 * Batch operations are loops over the single-item calls. Search maps a WCFSearchParameter's
 * positional slots onto the repository's search arguments.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TrackingProcessDataController : IDALDataController<TrackingProcess>
	{
		private static BraveNor.LIMS.DAL.DataAccess.TrackingProcessRepository repository;
		
        static TrackingProcessDataController()
        {
            repository = new TrackingProcessRepository("Oblavan");
        }
        public TrackingProcess GetOne(Int32 iD)
        {
			return repository.GetTrackingProcessByTrackingProcessID(iD);
		}
		public List<TrackingProcess> GetMany(List<Int32> iD)
        {
			// A null list throws; duplicate ids are looked up again and appear twice in the
			// result.
			if(iD == null) 
            {
				throw new System.Exception("You must supply an id for TrackingProcess.GetMany.");
			}
			List<TrackingProcess> retVal = new List<TrackingProcess>();
			foreach (Int32 item in iD)
            {
			   retVal.Add(repository.GetTrackingProcessByTrackingProcessID(item));
            }
			return retVal;
		}
		public List<TrackingProcess> GetAll()
        {
			return repository.GetAllFromTrackingProcess();
		}
		public TrackingProcess InsertOne
            (
                TrackingProcess domainObject
            )
        {
			repository.Add(domainObject);
            return domainObject;
		}
		public List<TrackingProcess> InsertMany(List<TrackingProcess> domainObject)
        {
			List<TrackingProcess> retVal = new List<TrackingProcess>();
            foreach (TrackingProcess item in domainObject)
            {
                // Items are added one by one, so a failure part-way leaves the earlier Adds
                // already done.
                repository.Add(item);
                retVal.Add(item);
            }
            return retVal;
		}

		public void UpdateOne(TrackingProcess domainObject)
        {
		    repository.Save(domainObject);
		}

		public void UpdateMany(List<TrackingProcess> domainObject)
        {
            foreach (TrackingProcess item in domainObject)
            {
                repository.Save(item);
            }
        }

		public void DeleteOne(TrackingProcess domainObject)
        {
			// Only the object's TrackingProcessID is used for the deletion.
			repository.Remove(domainObject.TrackingProcessID);
		}

		public void DeleteMany(List<TrackingProcess> domainObject)
        {
            foreach (TrackingProcess item in domainObject)
            {
                repository.Remove(item.TrackingProcessID);
            }
		}

		public List<TrackingProcess> Search(WCFSearchParameter domainObject)
        {
			// Slot order is not sequential: SearchInts[2] is paired with SearchStrings[0] through
			// SearchHelper.StringOp and passed second, ahead of SearchInts[1]. The parameter needs
			// at least five SearchInts and two SearchStrings.
			return repository.GetTrackingProcessSearch(
			    domainObject.SearchInts[0],
			    SearchHelper.StringOp(domainObject.SearchInts[2], domainObject.SearchStrings[0]),
			    domainObject.SearchInts[1],
			    domainObject.SearchInts[3],
			    domainObject.SearchInts[4],
			    domainObject.SearchStrings[1]
		        );
		}
    }
}
