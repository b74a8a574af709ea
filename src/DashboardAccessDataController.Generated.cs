/*
 * Routes int-keyed data-controller calls for DashboardAccess records to one repository that every
 * instance shares. Unlike its sibling controllers, GetMany makes a single repository call with the
 * whole ID list. Inserts, updates and deletes still go one repository call per item. Search
 * unpacks thirteen int slots, nine string slots, two date slots and one bool into the repository's
 * search arguments.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class DashboardAccessDataController : IDALDataController<DashboardAccess>
	{
		/// <summary>
		/// Created by the static constructor before the class is first used, and shared across
		/// instances.
		/// </summary>
		private static DataAccess.DashboardAccessRepository repository;
		static DashboardAccessDataController()
		{
			repository = new DataAccess.DashboardAccessRepository("Oblavan");
		}

		public DashboardAccess GetOne(int iD)
		{
			return repository.GetDashboardAccessByDashboardAccessID(iD);
		}

		/// <summary>
		/// A null list throws. Any other list, including an empty one, goes to the repository in
		/// one call, so the result's order and how duplicates are handled depend on the repository.
		/// </summary>
		public List<DashboardAccess> GetMany(List<int> iDs)
		{
			if(iDs == null)
			{
				throw new Exception("You must supply an id for DashboardAccess.GetMany.");
			}
			else
			{
				return repository.GetDashboardAccessByDashboardAccessIDs(iDs);
			}
		}

		public List<DashboardAccess> GetAll()
		{
			return repository.GetAllFromDashboardAccess();
		}

		public DashboardAccess InsertOne(DashboardAccess domainObject)
		{
			// Returns the argument itself.
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// Returns a new list holding the same references in input order. A null argument throws in
		/// the foreach.
		/// </summary>
		public List<DashboardAccess> InsertMany(List<DashboardAccess> domainObject)
		{
			List<DashboardAccess> newList = new List<DashboardAccess>();
			foreach(DashboardAccess DashboardAccess in domainObject)
			{
				repository.Add(DashboardAccess);
				newList.Add(DashboardAccess);
			}
			return newList;
		}

		public void UpdateOne(DashboardAccess domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>
		/// One Save per item, in list order, with no rollback here if one fails.
		/// </summary>
		public void UpdateMany(List<DashboardAccess> domainObject)
		{
			foreach(DashboardAccess DashboardAccess in domainObject)
			{
				repository.Save(DashboardAccess);
			}
		}

		public void DeleteOne(DashboardAccess domainObject)
		{
			// Deletes by DashboardAccessID alone.
			repository.Remove(domainObject.DashboardAccessID);
		}

		public void DeleteMany(List<DashboardAccess> domainObject)
		{
			foreach(DashboardAccess DashboardAccess in domainObject)
			{
				repository.Remove(DashboardAccess.DashboardAccessID);
			}
		}

		//Generated search functions

		public List<DashboardAccess> Search(ServiceObjects.WCFSearchParameter domainObject)
		{
			// SearchObjects[0] must be null or a boxed bool, or the cast throws an
			// InvalidCastException.
			bool? isActive = (bool?)((object[])domainObject.SearchObjects)[0];
			// Int slots run from 0 to 12, so the int collection needs at least 13 entries or this
			// read fails.
			int? dashboardAccessID = domainObject.SearchInts[0];
			int? dashboardAccessID_Op = domainObject.SearchInts[1];
			int? dashboardID = domainObject.SearchInts[2];
			int? departmentID = domainObject.SearchInts[3];
			int? departmentID_Op = domainObject.SearchInts[4];
			int? departmentPositionID = domainObject.SearchInts[5];
			int? departmentPositionID_Op = domainObject.SearchInts[6];
			int? flags = domainObject.SearchInts[7];
			int? flags_Op = domainObject.SearchInts[8];
			int? locationID = domainObject.SearchInts[9];
			int? locationID_Op = domainObject.SearchInts[10];
			int? siteID = domainObject.SearchInts[11];
			int? widgetID = domainObject.SearchInts[12];
			// String slots 0 to 8 include operator and "_On" strings as well as plain values.
			string createdBy = domainObject.SearchStrings[0];
			string createdBy_Op = domainObject.SearchStrings[1];
			string createdBy_On = domainObject.SearchStrings[2];
			string dashboardCode = domainObject.SearchStrings[3];
			string dashboardName = domainObject.SearchStrings[4];
			string lastUpdatedBy = domainObject.SearchStrings[5];
			string lastUpdatedBy_On = domainObject.SearchStrings[6];
			string lastUpdatedBy_Op = domainObject.SearchStrings[7];
			string lockID = domainObject.SearchStrings[8];
			// Date slots 0 and 1 give the start and end of a created-on range.
			DateTime? createdOn_Start = domainObject.SearchDates[0];
			DateTime? createdOn_End = domainObject.SearchDates[1];
			// Arguments are passed by position in the repository's parameter order, which
			// interleaves values from the different arrays. Changing their order changes which
			// filter each value feeds.
			return repository.GetDashboardAccessSearch(dashboardAccessID, dashboardAccessID_Op, createdBy, createdBy_Op, createdBy_On, dashboardCode, dashboardName, lastUpdatedBy, dashboardID, isActive, lastUpdatedBy_On, createdOn_Start, lastUpdatedBy_Op, createdOn_End, siteID, widgetID, lockID);
		}
	}
}
