using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This is the Data Controller class for the Widget Repository
    /// </summary>
    public class WidgetDataController : IDALDataController<Widget>
    {
        /// <summary>
        /// One repository instance is shared by all controller instances and threads.
        /// </summary>
        private static WidgetRepository repository;

        /// <summary>
        /// Static constructor that sets the initial status for the repository.
        /// </summary>
        static WidgetDataController()
        {
            // Built once per process on first use of the class.
            repository = new WidgetRepository("Oblavan");
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iD">The ID to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public Widget GetOne(int iD)
        {
            return repository.GetWidgetByWidgetID(iD);
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iDs">The ID to query the database for.</param>
        /// <returns>The BLL versions of the objects or null.</returns>
        public List<Widget> GetMany(List<int> iDs)
        {
            // A null list is rejected; the whole list goes to the repository in one call.
            if (iDs == null)
                throw new Exception("You must supply an id for Widget.GetMany.");
            return repository.GetWidgetByWidgetIDs(iDs);
        }

        /// <summary>
        /// Calls into the data logic tier to return all of the objects from the table. 
        /// </summary>
        /// <returns>The BLL version of the object list.</returns>
        public List<Widget> GetAll()
        {
            return repository.GetAllFromWidget();
        }

        /// <summary>
        /// Calls into the data logic tier and tells that tier to insert a given object. 
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to insert.</param>
        /// <returns>The BLL version of the pass in object, with any modifications from the insert (ID, etc.).</returns>
        public Widget InsertOne(Widget domainObject)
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
        public List<Widget> InsertMany(List<Widget> domainObject)
        {
            var returnList = new List<Widget>();
            // No batch rollback; a failure leaves earlier items added.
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
        public void UpdateOne(Widget domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual update method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to update.</param>
        public void UpdateMany(List<Widget> domainObject)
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
        public void DeleteOne(Widget domainObject)
        {
            // A null object throws before the repository is called.
            repository.Remove(domainObject.WidgetID);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual delete method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to delete.</param>
        public void DeleteMany(List<Widget> domainObject)
        {
            foreach (var dObj in domainObject)
            {
                repository.Remove(dObj.WidgetID);
            }
        }

        /// <summary>
        /// Calls into the data logic tier to search the table by field. Fields passed in are interpreted to be AND along with the rest of the 
        /// non null comparisons. Fields passed in as NULL will be ignored. 
        /// </summary>
        /// <param name="domainObject">The WCF parameter that holds the values to search the table against.</param>
        /// <returns>A list of objects matching the search (empty if none found).</returns>
        public List<Widget> Search(WCFSearchParameter domainObject)
        {
            // Requires SearchObjects of at least 2, SearchInts of at least 11, SearchTinyInts of
            // 1, SearchStrings of 6 and SearchDates of 2 slots.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            bool? needUpdate = (bool?)domainObject.SearchObjects[1];
            int? widgetID = domainObject.SearchInts[0];
            // Here returnTypeID is slot 1 and goes to the repository as its own argument, not
            // through SearchHelper.StringOp as in the user controllers.
            int? returnTypeID = domainObject.SearchInts[1];
            int? transactionModifiedUser = domainObject.SearchInts[2];
            int? widgetModifierTypeID = domainObject.SearchInts[3];
            // Slots 4 to 8 are read but ignored, which keeps site and location at slots 9 and 10.
            _ = domainObject.SearchInts[4];
            _ = domainObject.SearchInts[5];
            _ = domainObject.SearchInts[6];
            _ = domainObject.SearchInts[7];
            _ = domainObject.SearchInts[8];
            int? siteID = domainObject.SearchInts[9];
            int? locationID = domainObject.SearchInts[10];
            // The widget group comes from a separate byte array, not from SearchInts.
            byte? widgetGroup = domainObject.SearchTinyInts[0];
            string widgetName = domainObject.SearchStrings[0];
            string widgetHeader = domainObject.SearchStrings[1];
            string widgetHelp = domainObject.SearchStrings[2];
            string widgetModifierTypeName = domainObject.SearchStrings[3];
            string widgetModifierTypeDisplayName = domainObject.SearchStrings[4];
            DateTime? startDate = domainObject.SearchDates[0];
            DateTime? endDate = domainObject.SearchDates[1];
            string widgetPackageName = domainObject.SearchStrings[5];
            return repository.GetWidgetSearch(widgetID, widgetName, widgetHeader, widgetHelp, widgetGroup, returnTypeID, transactionModifiedUser, isActive, widgetModifierTypeID, needUpdate, widgetModifierTypeName, startDate, widgetModifierTypeDisplayName, endDate, siteID, locationID, widgetPackageName);
        }
    }
}
