using System;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// The DashboardController class. This class connect the DashboardRepository object to the DAL Service for Dashboard.
	/// </summary>
	public class DashboardDataController : IDALDataController<Dashboard>
	{
		#region Private Member Variables
		/// <summary>
		/// Shared by every instance and thread in the AppDomain, because it is static.
		/// </summary>
		private static DashboardRepository repository;

		//Our repository, that connects to our database
		#endregion
		#region Constructors
		/// <summary>
		/// Static Constructor for our repository
		/// </summary>
		static DashboardDataController()
        {
			// A static constructor runs once per AppDomain, before first use. If this throws,
			// every later use of the class throws TypeInitializationException.
			repository = new DashboardRepository("Oblavan");
        }
		#endregion
		 
		#region Interface Implementations
		/// <summary>
		/// Get One Dashboard by Dashboard ID (int)
		/// </summary>
		/// <param name = "iD">ID of Dashboard to Get</param>
		/// <returns>Dashboard</returns>
		public Dashboard GetOne(int iD)
        {
            // Returns whatever the repository returns for an unknown id. No check is made here.
            return repository.GetDashboardByDashboardID(iD);
        }
		
		/// <summary>
		/// Gets Many Dashboards by Dashboard ID (int)
		/// </summary>
		/// <param name = "iDs">List of Ids of Dashboard to Get</param>
		/// <returns>Dashboard List</returns>
		public List<Dashboard> GetMany(List<int> iDs)
		{
			// A null list is rejected here rather than passed on to the repository. An empty list
			// is passed through unchanged.
			if (iDs == null)
			{
				throw new Exception("You must supply an id for Dashboard.GetMany.");
			}

			// All ids go to the repository in a single call.
			return repository.GetDashboardByDashboardIDs(iDs);
		}

		/// <summary>
		/// Gets All Dashboards 
		/// </summary>
		/// <returns>Dashboard List</returns>
		public List<Dashboard> GetAll()
        {
			return repository.GetAllFromDashboard();
        }

		/// <summary>
		/// Inserts One Dashboard
		/// </summary>
		/// <param name = "domainObject">Dashboard to add.</param>
		/// <returns>Newly added Dashboard</returns>
		public Dashboard InsertOne(Dashboard domainObject)
        {
            // The same instance is returned, so any values the repository writes back onto it
            // reach the caller.
            repository.Add(domainObject);

            return domainObject;
        }

		/// <summary>
		/// Inserts Many Dashboards
		/// </summary>
		/// <param name = "domainObject">Dashboard List to add.</param>
		/// <returns>Newly added Dashboard List</returns>
		public List<Dashboard> InsertMany(List<Dashboard> domainObject)
        {
			List<Dashboard> addedObjects = new List<Dashboard>();
			// Each Dashboard is added in its own call. If one fails, the ones before it stay added
			// and the exception escapes. A null list throws NullReferenceException when the loop
			// starts.
			foreach (Dashboard t in domainObject)
            {
	            repository.Add(t);
	            // The result holds the same references, in input order.
	            addedObjects.Add(t);
            }

	        return addedObjects;
        }

		/// <summary>
		/// Updates One Dashboard
		/// </summary>
		/// <param name = "domainObject">Dashboard to update.</param>
		public void UpdateOne(Dashboard domainObject)
        {
            // One repository call per item, in list order. A failure part-way leaves the earlier
            // items saved.
            repository.Save(domainObject);
        }

		/// <summary>
		/// Updates Many Dashboards
		/// </summary>
		/// <param name = "domainObject">Dashboard List to update.</param>
		public void UpdateMany(List<Dashboard> domainObject)
        {
			foreach (Dashboard f in domainObject)
			{
				repository.Save(f);
			}
        }

		/// <summary>
		/// Deletes One Dashboard
		/// </summary>
		/// <param name = "domainObject">Dashboard to delete.</param>
		public void DeleteOne(Dashboard domainObject)
        {
            // Only the ID is used for the delete. A null domainObject throws here.
            repository.Remove(domainObject.DashboardID);
        }

		/// <summary>
		/// Deletes Many Dashboards
		/// </summary>
		/// <param name = "domainObject">Dashboard List to delete.</param>
		public void DeleteMany(List<Dashboard> domainObject)
        {
			foreach (Dashboard f in domainObject)
			{
				// Deletes run one by one, so a failure stops the loop with the earlier rows
				// already removed.
				repository.Remove(f.DashboardID);
			}
        }


		/// <summary>
		/// Searches for a Dashboard with the provided search parameters.
		/// </summary>
		/// <returns>A list of Dashboards that contains the search.</returns>
        public List<Dashboard> Search(WCFSearchParameter domainObject)
        {
			// The cast is null when the slot is null, and throws InvalidCastException if the slot
			// holds a non-bool.
			bool? published = (bool?)domainObject.SearchObjects[SearchObjectEnum.SearchObject01];

			// Search slots are positional. The slot number and the variable name must stay matched
			// with whatever client fills the WCFSearchParameter.
			int? dashboardId = domainObject.SearchInts[SearchIntEnum.SearchInt01];
			int? dashboardTypeId = domainObject.SearchInts[SearchIntEnum.SearchInt02];
			int? orderBy1 = domainObject.SearchInts[SearchIntEnum.SearchInt03];
			int? orderBy2 = domainObject.SearchInts[SearchIntEnum.SearchInt04];
			int? orderBy3 = domainObject.SearchInts[SearchIntEnum.SearchInt05];
			int? flags = domainObject.SearchInts[SearchIntEnum.SearchInt06];
			int? enums = domainObject.SearchInts[SearchIntEnum.SearchInt07];

            string dashboardCode = domainObject.SearchStrings[SearchStringEnum.SearchString01];
            string dashboardName = domainObject.SearchStrings[SearchStringEnum.SearchString02];
            string createdBy = domainObject.SearchStrings[SearchStringEnum.SearchString03];
            string lastUpdatedBy = domainObject.SearchStrings[SearchStringEnum.SearchString04];

            DateTime? createdOn = domainObject.SearchDates[SearchDateEnum.SearchDate01];
            DateTime? lastUpdatedOn = domainObject.SearchDates[SearchDateEnum.SearchDate02];

            // The repository takes its arguments by position, and this order differs from the
            // order the values were read in. Keep each argument in its parameter's place.
            return repository.GetDashboardSearch(dashboardId, dashboardCode, dashboardTypeId, published, dashboardName, createdOn, createdBy, lastUpdatedOn, flags, enums, lastUpdatedBy);
        }
		#endregion
    }
}
