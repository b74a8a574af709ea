using System;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// The DashboardWidgetController class. This class connect the DashboardWidgetRepository object to the DAL Service for DashboardWidget.
	/// </summary>
	public class DashboardWidgetDataController : IDALDataController<DashboardWidget>
	{
		#region Private Member Variables
		/// <summary>
		/// Static, so one repository is shared by all callers in the AppDomain.
		/// </summary>
		private static DashboardWidgetRepository repository;

		//Our repository, that connects to our database
		#endregion
		#region Constructors
		/// <summary>
		/// Static Constructor for our repository
		/// </summary>
		static DashboardWidgetDataController()
        {
			// Runs once per AppDomain. An exception here makes the type unusable from then on,
			// raised as TypeInitializationException.
			repository = new DashboardWidgetRepository("Oblavan");
        }
		#endregion
		 
		#region Interface Implementations
		/// <summary>
		/// Get One DashboardWidget by DashboardWidget ID (int)
		/// </summary>
		/// <param name = "iD">ID of DashboardWidget to Get</param>
		/// <returns>DashboardWidget</returns>
		public DashboardWidget GetOne(int iD)
        {
            // The result for a missing id is whatever the repository returns.
            return repository.GetDashboardWidgetByDashboardWidgetID(iD);
        }
		
		/// <summary>
		/// Gets Many DashboardWidgets by DashboardWidget ID (int)
		/// </summary>
		/// <param name = "iDs">List of Ids of DashboardWidget to Get</param>
		/// <returns>DashboardWidget List</returns>
		public List<DashboardWidget> GetMany(List<int> iDs)
		{
			// Only a null list is rejected. An empty list still goes to the repository.
			if (iDs == null)
			{
				throw new Exception("You must supply an id for DashboardWidget.GetMany.");
			}

			return repository.GetDashboardWidgetByDashboardWidgetIDs(iDs);
		}

		/// <summary>
		/// Gets All DashboardWidgets 
		/// </summary>
		/// <returns>DashboardWidget List</returns>
		public List<DashboardWidget> GetAll()
        {
			return repository.GetAllFromDashboardWidget();
        }

		/// <summary>
		/// Inserts One DashboardWidget
		/// </summary>
		/// <param name = "domainObject">DashboardWidget to add.</param>
		/// <returns>Newly added DashboardWidget</returns>
		public DashboardWidget InsertOne(DashboardWidget domainObject)
        {
            // The same object goes in and comes back out, so any values the repository sets on it
            // are visible to the caller.
            repository.Add(domainObject);

            return domainObject;
        }

		/// <summary>
		/// Inserts Many DashboardWidgets
		/// </summary>
		/// <param name = "domainObject">DashboardWidget List to add.</param>
		/// <returns>Newly added DashboardWidget List</returns>
		public List<DashboardWidget> InsertMany(List<DashboardWidget> domainObject)
        {
			List<DashboardWidget> addedObjects = new List<DashboardWidget>();
			// There is no batch transaction here. A failure on one item leaves the earlier items
			// inserted and throws.
			foreach (DashboardWidget t in domainObject)
            {
	            repository.Add(t);
	            addedObjects.Add(t);
            }

	        return addedObjects;
        }

		/// <summary>
		/// Updates One DashboardWidget
		/// </summary>
		/// <param name = "domainObject">DashboardWidget to update.</param>
		public void UpdateOne(DashboardWidget domainObject)
        {
            // The repository decides how the row is matched when saving.
            repository.Save(domainObject);
        }

		/// <summary>
		/// Updates Many DashboardWidgets
		/// </summary>
		/// <param name = "domainObject">DashboardWidget List to update.</param>
		public void UpdateMany(List<DashboardWidget> domainObject)
        {
			// Items are saved one at a time in list order. A failure stops the loop and leaves the
			// earlier items saved.
			foreach (DashboardWidget f in domainObject)
			{
				repository.Save(f);
			}
        }

		/// <summary>
		/// Deletes One DashboardWidget
		/// </summary>
		/// <param name = "domainObject">DashboardWidget to delete.</param>
		public void DeleteOne(DashboardWidget domainObject)
        {
            // Only DashboardWidgetID is used. A null domainObject throws NullReferenceException.
            repository.Remove(domainObject.DashboardWidgetID);
        }

		/// <summary>
		/// Deletes Many DashboardWidgets
		/// </summary>
		/// <param name = "domainObject">DashboardWidget List to delete.</param>
		public void DeleteMany(List<DashboardWidget> domainObject)
        {
			foreach (DashboardWidget f in domainObject)
			{
				// Each delete is a separate call. An exception stops the rest.
				repository.Remove(f.DashboardWidgetID);
			}
        }


		/// <summary>
		/// Searches for a DashboardWidget with the provided search parameters.
		/// </summary>
		/// <returns>A list of DashboardWidgets that contains the search.</returns>
        public List<DashboardWidget> Search(WCFSearchParameter domainObject)
        {
			// Slot numbers are a contract with the caller. Moving a field to another SearchInt
			// slot changes which filter it drives.
			int? dashboardWidgetId = domainObject.SearchInts[SearchIntEnum.SearchInt01];
			int? dashboardId = domainObject.SearchInts[SearchIntEnum.SearchInt02];
			int? dashboardWidgetTypeId = domainObject.SearchInts[SearchIntEnum.SearchInt03];
			int? customWidgetTypeId = domainObject.SearchInts[SearchIntEnum.SearchInt04];
			// Null stays null after the cast. A boxed value of another type throws
			// InvalidCastException.
			bool? reloadOnFilterChange = (bool?)domainObject.SearchObjects[SearchObjectEnum.SearchObject01];
			int? orderById = domainObject.SearchInts[SearchIntEnum.SearchInt05];
			int? widgetWidthId = domainObject.SearchInts[SearchIntEnum.SearchInt06];
			// The same cast rule applies to this second object slot.
			bool? canRemoveWidget = (bool?)domainObject.SearchObjects[SearchObjectEnum.SearchObject02];
			int? roleId = domainObject.SearchInts[SearchIntEnum.SearchInt07];
			int? flags = domainObject.SearchInts[SearchIntEnum.SearchInt08];
			int? orderBy1 = domainObject.SearchInts[SearchIntEnum.SearchInt09];
			int? orderBy2 = domainObject.SearchInts[SearchIntEnum.SearchInt10];
			int? orderBy3 = domainObject.SearchInts[SearchIntEnum.SearchInt11];
			int? orderBy4 = domainObject.SearchInts[SearchIntEnum.SearchInt12];
			int? orderBy5 = domainObject.SearchInts[SearchIntEnum.SearchInt13];
			int? orderBy6 = domainObject.SearchInts[SearchIntEnum.SearchInt14];
			int? enums = domainObject.SearchInts[SearchIntEnum.SearchInt15];


            string name = domainObject.SearchStrings[SearchStringEnum.SearchString01];
			string title = domainObject.SearchStrings[SearchStringEnum.SearchString02];
			string subTitle = domainObject.SearchStrings[SearchStringEnum.SearchString03];
            string createdBy = domainObject.SearchStrings[SearchStringEnum.SearchString04];
			string lastUpdatedBy = domainObject.SearchStrings[SearchStringEnum.SearchString05];
			string widgetCode = domainObject.SearchStrings[SearchStringEnum.SearchString06];
			string customWidgetDescription = domainObject.SearchStrings[SearchStringEnum.SearchString07];

			DateTime? createdOn = domainObject.SearchDates[SearchDateEnum.SearchDate01];
            DateTime? lastUpdatedOn = domainObject.SearchDates[SearchDateEnum.SearchDate02];

            // The repository matches arguments by position, not by name, and this order differs
            // from the reading order above. Reordering the call silently changes the filters.
            return repository.GetDashboardWidgetSearch(dashboardWidgetId, dashboardId, dashboardWidgetTypeId, customWidgetTypeId, reloadOnFilterChange, orderById, widgetWidthId, name, title, subTitle, roleId, canRemoveWidget, createdBy, lastUpdatedBy, createdOn, widgetCode, lastUpdatedOn, flags, enums, customWidgetDescription);
        }
		#endregion
    }
}
