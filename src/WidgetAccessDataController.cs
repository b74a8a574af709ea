using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This is the Data Controller class for the WidgetAccess Repository
    /// </summary>
    public class WidgetAccessDataController : IDALDataController<WidgetAccess>
    {
        /// <summary>
        /// One repository instance is shared by all controller instances and threads.
        /// </summary>
        private static WidgetAccessRepository repository;

        /// <summary>
        /// Static constructor that sets the initial status for the repository.
        /// </summary>
        static WidgetAccessDataController()
        {
            // Built once per process on first use of the class.
            repository = new WidgetAccessRepository("Oblavan");
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iD">The ID to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public WidgetAccess GetOne(int iD)
        {
            return repository.GetWidgetAccessByWidgetAccessID(iD);
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iDs">The ID to query the database for.</param>
        /// <returns>The BLL versions of the objects or null.</returns>
        public List<WidgetAccess> GetMany(List<int> iDs)
        {
            // Only null is rejected; unlike the per-ID loops in other controllers, all IDs go to
            // the repository in a single call.
            if (iDs == null)
                throw new Exception("You must supply an id for WidgetAccess.GetMany.");
            return repository.GetWidgetAccessByWidgetAccessIDs(iDs);
        }

        /// <summary>
        /// Calls into the data logic tier to return all of the objects from the table. 
        /// </summary>
        /// <returns>The BLL version of the object list.</returns>
        public List<WidgetAccess> GetAll()
        {
            return repository.GetAllFromWidgetAccess();
        }

        /// <summary>
        /// Calls into the data logic tier and tells that tier to insert a given object. 
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to insert.</param>
        /// <returns>The BLL version of the pass in object, with any modifications from the insert (ID, etc.).</returns>
        public WidgetAccess InsertOne(WidgetAccess domainObject)
        {
            // The caller's instance is returned, including any changes the repository made during
            // Add.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual insert method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to insert.</param>
        /// <returns>The BLL version of the pass in object, with any modifications from the insert.</returns>
        public List<WidgetAccess> InsertMany(List<WidgetAccess> domainObject)
        {
            var returnList = new List<WidgetAccess>();
            // Each add stands alone, so a failure leaves earlier items added.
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
        public void UpdateOne(WidgetAccess domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual update method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to update.</param>
        public void UpdateMany(List<WidgetAccess> domainObject)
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
        public void DeleteOne(WidgetAccess domainObject)
        {
            // A null object throws here, before the repository is reached.
            repository.Remove(domainObject.WidgetAccessID);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual delete method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to delete.</param>
        public void DeleteMany(List<WidgetAccess> domainObject)
        {
            foreach (var dObj in domainObject)
            {
                repository.Remove(dObj.WidgetAccessID);
            }
        }

        /// <summary>
        /// Calls into the data logic tier to search the table by field. Fields passed in are interpreted to be AND along with the rest of the 
        /// non null comparisons. Fields passed in as NULL will be ignored. 
        /// </summary>
        /// <param name="domainObject">The WCF parameter that holds the values to search the table against.</param>
        /// <returns>A list of objects matching the search (empty if none found).</returns>
        public List<WidgetAccess> Search(WCFSearchParameter domainObject)
        {
            // Requires SearchInts of length at least 13, SearchStrings at least 9 and SearchDates
            // at least 2, or this throws IndexOutOfRangeException.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            int? widgetAccessID = domainObject.SearchInts[0];
            int? widgetID = domainObject.SearchInts[1];
            int? returnTypeID = domainObject.SearchInts[2];
            // Slots 3 to 10 are read only so the cast runs; the discards keep the slot layout
            // fixed so that 11 and 12 still line up.
            _ = domainObject.SearchInts[3];
            _ = domainObject.SearchInts[4];
            _ = domainObject.SearchInts[5];
            _ = domainObject.SearchInts[6];
            _ = domainObject.SearchInts[7];
            _ = domainObject.SearchInts[8];
            _ = domainObject.SearchInts[9];
            _ = domainObject.SearchInts[10];
            int? userToRoleID = domainObject.SearchInts[11];
            int? divisionID = domainObject.SearchInts[12];
            string widgetName = domainObject.SearchStrings[0];
            string widgetHeader = domainObject.SearchStrings[1];
            string widgetHelp = domainObject.SearchStrings[2];
            // The string slots are read out of order: 6 to 8 hold user fields, while 3 to 5 hold
            // the modifier and region fields read below.
            string userToRoleFirstName = domainObject.SearchStrings[6];
            string userToRoleLastName = domainObject.SearchStrings[7];
            string userToRoleName = domainObject.SearchStrings[8];
            string widgetModifierTypeName = domainObject.SearchStrings[3];
            string widgetModifierTypeDisplayName = domainObject.SearchStrings[4];
            DateTime? startDate = domainObject.SearchDates[0];
            DateTime? endDate = domainObject.SearchDates[1];
            string regionName = domainObject.SearchStrings[5];
            // The argument order differs from the read order; the named locals are what keep each
            // value in its repository parameter.
            return repository.GetWidgetAccessSearch(widgetAccessID, widgetID, widgetName, widgetHeader, widgetHelp, returnTypeID, widgetModifierTypeName, widgetModifierTypeDisplayName, regionName, isActive, userToRoleFirstName, startDate, userToRoleLastName, endDate, userToRoleID, divisionID, userToRoleName);
        }
    }
}
