using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This is the Data Controller class for the WidgetQueryFilter Repository
    /// </summary>
    public class WidgetQueryFilterDataController : IDALDataController<WidgetQueryFilter>
    {
        /// <summary>
        /// One repository instance is shared by all controller instances and threads.
        /// </summary>
        private static WidgetQueryFilterRepository repository;

        /// <summary>
        /// Static constructor that sets the initial status for the repository.
        /// </summary>
        static WidgetQueryFilterDataController()
        {
            // Built once per process on first use of the class.
            repository = new WidgetQueryFilterRepository("Oblavan");
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iD">The ID to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public WidgetQueryFilter GetOne(int iD)
        {
            return repository.GetWidgetQueryFilterByWidgetQueryFilterID(iD);
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iDs">The ID to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public List<WidgetQueryFilter> GetMany(List<int> iDs)
        {
            // A null list is rejected; the whole list goes to the repository in one call.
            if (iDs == null)
                throw new Exception("You must supply an id for WidgetQueryFilter.GetMany.");
            return repository.GetWidgetQueryFilterByWidgetQueryFilterIDs(iDs);
        }

        /// <summary>
        /// Calls into the data logic tier to return all of the objects from the table. 
        /// </summary>
        /// <returns>The BLL version of the object list.</returns>
        public List<WidgetQueryFilter> GetAll()
        {
            return repository.GetAllFromWidgetQueryFilter();
        }

        /// <summary>
        /// Calls into the data logic tier and tells that tier to insert a given object. 
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to insert.</param>
        /// <returns>The BLL version of the pass in object, with any modifications from the insert (ID, etc.).</returns>
        public WidgetQueryFilter InsertOne(WidgetQueryFilter domainObject)
        {
            // The caller's instance is returned with any changes made during Add.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual insert method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to insert.</param>
        /// <returns>The BLL version of the pass in object, with any modifications from the insert.</returns>
        public List<WidgetQueryFilter> InsertMany(List<WidgetQueryFilter> domainObject)
        {
            var returnList = new List<WidgetQueryFilter>();
            // Each add stands alone; a failure leaves earlier items added.
            foreach (var dObj in domainObject)
            {
                repository.Add(dObj);
                returnList.Add(dObj);
            }
            return returnList;
        }

        /// <summary>
        /// Calls into the data logic tier and tells that tier to save (update) a given object. 
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to update.</param>
        public void UpdateOne(WidgetQueryFilter domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual update method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to update.</param>
        public void UpdateMany(List<WidgetQueryFilter> domainObject)
        {
            foreach (var dObj in domainObject)
            {
                repository.Save(dObj);
            }
        }

        /// <summary>
        /// Calls into the data logic tier and tells that tier to remove a given object. 
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to remove.</param>
        public void DeleteOne(WidgetQueryFilter domainObject)
        {
            // A null object throws before the repository is called.
            repository.Remove(domainObject.WidgetQueryFilterID);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual delete method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to delete.</param>
        public void DeleteMany(List<WidgetQueryFilter> domainObject)
        {
            foreach (var dObj in domainObject)
            {
                repository.Remove(dObj.WidgetQueryFilterID);
            }
        }

        /// <summary>
        /// Calls into the data logic tier to search the table by field. Fields passed in are interpreted to be AND along with the rest of the 
        /// non null comparisons. Fields passed in as NULL will be ignored. 
        /// </summary>
        /// <param name="domainObject">The WCF parameter that holds the values to search the table against.</param>
        /// <returns>A list of objects matching the search (empty if none found).</returns>
        public List<WidgetQueryFilter> Search(WCFSearchParameter domainObject)
        {
            // Requires SearchInts of at least 10, SearchStrings of at least 7 and SearchDates of 2
            // slots.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            int? widgetQueryFilterID = domainObject.SearchInts[0];
            // Slots 2 to 7 are ignored; returnTypeID is read from slot 1 below, and 8 and 9 are
            // the modifying user and division.
            _ = domainObject.SearchInts[2];
            _ = domainObject.SearchInts[3];
            _ = domainObject.SearchInts[4];
            _ = domainObject.SearchInts[5];
            _ = domainObject.SearchInts[6];
            _ = domainObject.SearchInts[7];
            int? returnTypeID = domainObject.SearchInts[1];
            int? transactionModifiedUser = domainObject.SearchInts[8];
            int? divisionID = domainObject.SearchInts[9];
            string description = domainObject.SearchStrings[0];
            // Widget name is slot 5 and header slot 4, while slots 1 to 3 hold the attribute,
            // filter name and filter value read further down.
            string widgetName = domainObject.SearchStrings[5];
            string widgetHeader = domainObject.SearchStrings[4];
            string divisionAltID = domainObject.SearchStrings[6];
            DateTime? startDate = domainObject.SearchDates[0];
            DateTime? endDate = domainObject.SearchDates[1];
            string capillaryAttribute = domainObject.SearchStrings[1];
            string filterName = domainObject.SearchStrings[2];
            string filterValue = domainObject.SearchStrings[3];
            return repository.GetWidgetQueryFilterSearch(widgetQueryFilterID, returnTypeID, description, capillaryAttribute, filterName, filterValue, isActive, widgetHeader, startDate, widgetName, endDate, transactionModifiedUser, divisionID, divisionAltID);
        }

        /// <summary>
        /// This passes straight to the repository with no argument checks; a null user name or
        /// business unit code is sent on as it is.
        /// </summary>
        public List<WidgetQueryFilter> GetByWidgetIDWithData(int widgetID, string userName, string businessUnitCode)
        {
            return repository.GetWidgetQueryFiltersByWidgetIDWithData(widgetID,userName,businessUnitCode);
        }
    }
}
