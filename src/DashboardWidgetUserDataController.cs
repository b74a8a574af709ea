using System;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// The DashboardWidgetUserController class. This class connect the DashboardWidgetUserRepository object to the DAL Service for DashboardWidgetUser.
	/// </summary>
	public class DashboardWidgetUserDataController : IDALDataBigIntController<DashboardWidgetUser>
	{
		#region Private Member Variables
		/// <summary>
		/// Static and shared by every instance. The key type here is Int64, following
		/// IDALDataBigIntController.
		/// </summary>
		private static DashboardWidgetUserRepository repository;

		//Our repository, that connects to our database
		#endregion
		#region Constructors
		/// <summary>
		/// Static Constructor for our repository
		/// </summary>
		static DashboardWidgetUserDataController()
        {
			// Runs once per AppDomain. A failure surfaces on every later access as
			// TypeInitializationException.
			repository = new DashboardWidgetUserRepository("Oblavan");
        }
		#endregion
		 
		#region Interface Implementations
		/// <summary>
		/// Get One DashboardWidgetUser by DashboardWidgetUser ID (Int64)
		/// </summary>
		/// <param name = "iD">ID of DashboardWidgetUser to Get</param>
		/// <returns>DashboardWidgetUser</returns>
		public DashboardWidgetUser GetOne(Int64 iD)
        {
            // Ids are Int64 here, unlike the int-keyed controllers.
            return repository.GetDashboardWidgetUserByDashboardWidgetUserID(iD);
        }
		
		/// <summary>
		/// Gets Many DashboardWidgetUsers by DashboardWidgetUser ID (Int64)
		/// </summary>
		/// <param name = "iDs">List of Ids of DashboardWidgetUser to Get</param>
		/// <returns>DashboardWidgetUser List</returns>
		public List<DashboardWidgetUser> GetMany(List<Int64> iDs)
		{
			// Null is refused with an exception. An empty list goes straight to the repository.
			if (iDs == null)
			{
				throw new Exception("You must supply an id for DashboardWidgetUser.GetMany.");
			}

			// Single repository call for the whole id list.
			return repository.GetDashboardWidgetUserByDashboardWidgetUserIDs(iDs);
		}

		/// <summary>
		/// Gets All DashboardWidgetUsers 
		/// </summary>
		/// <returns>DashboardWidgetUser List</returns>
		public List<DashboardWidgetUser> GetAll()
        {
			return repository.GetAllFromDashboardWidgetUser();
        }

		/// <summary>
		/// Inserts One DashboardWidgetUser
		/// </summary>
		/// <param name = "domainObject">DashboardWidgetUser to add.</param>
		/// <returns>Newly added DashboardWidgetUser</returns>
		public DashboardWidgetUser InsertOne(DashboardWidgetUser domainObject)
        {
            // Returns the same instance that was passed to Add.
            repository.Add(domainObject);

            return domainObject;
        }

		/// <summary>
		/// Inserts Many DashboardWidgetUsers
		/// </summary>
		/// <param name = "domainObject">DashboardWidgetUser List to add.</param>
		/// <returns>Newly added DashboardWidgetUser List</returns>
		public List<DashboardWidgetUser> InsertMany(List<DashboardWidgetUser> domainObject)
        {
			List<DashboardWidgetUser> addedObjects = new List<DashboardWidgetUser>();
			// Each item is added separately. An exception on one leaves the earlier items
			// inserted.
			foreach (DashboardWidgetUser t in domainObject)
            {
	            repository.Add(t);
	            addedObjects.Add(t);
            }

	        return addedObjects;
        }

		/// <summary>
		/// Updates One DashboardWidgetUser
		/// </summary>
		/// <param name = "domainObject">DashboardWidgetUser to update.</param>
		public void UpdateOne(DashboardWidgetUser domainObject)
        {
            // Saved through the repository as-is.
            repository.Save(domainObject);
        }

		/// <summary>
		/// Updates Many DashboardWidgetUsers
		/// </summary>
		/// <param name = "domainObject">DashboardWidgetUser List to update.</param>
		public void UpdateMany(List<DashboardWidgetUser> domainObject)
        {
			// Saves run in list order. A failure stops the loop with the earlier items saved.
			foreach (DashboardWidgetUser f in domainObject)
			{
				repository.Save(f);
			}
        }

		/// <summary>
		/// Deletes One DashboardWidgetUser
		/// </summary>
		/// <param name = "domainObject">DashboardWidgetUser to delete.</param>
		public void DeleteOne(DashboardWidgetUser domainObject)
        {
            // Deleting needs only DashboardWidgetUserID from the object.
            repository.Remove(domainObject.DashboardWidgetUserID);
        }

		/// <summary>
		/// Deletes Many DashboardWidgetUsers
		/// </summary>
		/// <param name = "domainObject">DashboardWidgetUser List to delete.</param>
		public void DeleteMany(List<DashboardWidgetUser> domainObject)
        {
			foreach (DashboardWidgetUser f in domainObject)
			{
				// Each item is a separate delete. A failure stops the remaining deletes.
				repository.Remove(f.DashboardWidgetUserID);
			}
        }


		/// <summary>
		/// Searches for a DashboardWidgetUser with the provided search parameters.
		/// </summary>
		/// <returns>A list of DashboardWidgetUsers that contains the search.</returns>
        public List<DashboardWidgetUser> Search(WCFSearchParameter domainObject)
        {
			// The cast yields null for an empty slot and throws InvalidCastException for a
			// non-bool value.
			bool? isVisible = (bool?)domainObject.SearchObjects[SearchObjectEnum.SearchObject01];

			int? dashboardId = domainObject.SearchInts[SearchIntEnum.SearchInt01];
			int? dashboardWidgetId = domainObject.SearchInts[SearchIntEnum.SearchInt02];
			int? widgetWidthId = domainObject.SearchInts[SearchIntEnum.SearchInt03];
			int? orderById = domainObject.SearchInts[SearchIntEnum.SearchInt04];
			int? flags = domainObject.SearchInts[SearchIntEnum.SearchInt05];
			int? enums = domainObject.SearchInts[SearchIntEnum.SearchInt06];
			int? orderBy3 = domainObject.SearchInts[SearchIntEnum.SearchInt07];
			int? orderBy1 = domainObject.SearchInts[SearchIntEnum.SearchInt08];
			int? orderBy2 = domainObject.SearchInts[SearchIntEnum.SearchInt09];


			// The Int64 id comes from the SearchBigInts slots, not from SearchInts.
			Int64? dashboardWidgetUserId = domainObject.SearchBigInts[SearchBigIntEnum.SearchBigInt01];

			string createdBy = domainObject.SearchStrings[SearchStringEnum.SearchString01];
			string lastUpdatedBy = domainObject.SearchStrings[SearchStringEnum.SearchString02];
			string personCode = domainObject.SearchStrings[SearchStringEnum.SearchString03];
			string customWidgetDescription = domainObject.SearchStrings[SearchStringEnum.SearchString04];

            DateTime? lastUpdatedOn = domainObject.SearchDates[SearchDateEnum.SearchDate01];
            DateTime? createdOn = domainObject.SearchDates[SearchDateEnum.SearchDate02];

            // The repository binds arguments by position, and this order does not follow the
            // reading order above. Keep the positions aligned with its parameters.
            return repository.GetDashboardWidgetUserSearch(dashboardWidgetUserId, dashboardId, dashboardWidgetId, widgetWidthId, orderById, isVisible, createdBy, lastUpdatedBy, lastUpdatedOn, personCode, createdOn, orderBy1, orderBy2, customWidgetDescription);
        }
		#endregion
    }
}
