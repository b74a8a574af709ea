/*
 * Forwards create, read, update and delete calls for statuses to a repository, with extra lookups
 * by location and by status type. The list methods repeat the single-item repository call once per
 * element, in list order.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// Controller for statuses. It uses one static repository on the "Oblavan" connection.
	/// </summary>
	public class StatusDataController : IDALDataController<Status>
	{
		#region Private Members
		
		private static StatusRepository repository;
 
		#endregion
		
		#region Constructors
		
		static StatusDataController()
		{
			repository = new StatusRepository("Oblavan");
		}
		
		#endregion
		
		#region IDALDataController Members

		public Status GetOne(int iD)
		{
            return repository.GetStatusByStatusID(iD);
		}

        public Status GetStatusByLocationID(int iD)
        {
            return repository.GetStatusByLocationID(iD);
        }

        /// <summary>
        /// The transaction defaults to null and reaches the repository unchanged, so the caller
        /// decides whether the lookup runs inside its own transaction.
        /// </summary>
        public List<Status> GetStatusByStatusTypeID(int iD, DbTransaction dbTransaction = null)
        {
            return repository.GetStatusByStatusTypeID(iD, dbTransaction);
        }

		/// <summary>
		/// Throws on a null list. An empty list gives an empty result, and a repeated id yields the
		/// status twice.
		/// </summary>
		public List<Status> GetMany(List<int> iD)
		{
			if(iD == null)
			{
                throw new Exception("You must supply an id for Status.GetMany.");
			}
			
			List<Status> retVal = new List<Status>();
			
			foreach(int id in iD)
			{
				retVal.Add(repository.GetStatusByStatusID(id));
			}
			
			return retVal;
		}

		public List<Status> GetAll()
		{
			return repository.GetAllFromStatus();
		}
		
		public Status InsertOne(Status domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}
		
		/// <summary>
		/// Returns the passed-in objects in input order. If an Add throws, earlier adds are not
		/// undone here.
		/// </summary>
		public List<Status> InsertMany(List<Status> domainObject)
		{
			List<Status> retVal = new List<Status>();
			
			foreach(Status dO in domainObject)
			{
				repository.Add(dO);
				retVal.Add(dO);
			}
			
			return retVal;
		}
		
		public void UpdateOne(Status domainObject)
		{
			repository.Save(domainObject);
		}
		
		public void UpdateMany(List<Status> domainObject)
		{
			foreach(Status dO in domainObject)
			{
				repository.Save(dO);
			}
		}
		
		/// <summary>
		/// Only StatusID is read from the object.
		/// </summary>
		public void DeleteOne(Status domainObject)
		{
			repository.Remove(domainObject.StatusID);
		}
		
		public void DeleteMany(List<Status> domainObject)
		{
			foreach(Status dO in domainObject)
			{
				repository.Remove(dO.StatusID);
			}
		}
		
		public List<Status> Search(ServiceObjects.WCFSearchParameter domainObject)
		{
            return new List<Status>();
        }

        #endregion
    }
}
