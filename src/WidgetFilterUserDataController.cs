using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This is the Data Controller class for the WidgetFilterUser Repository
    /// </summary>
    public class WidgetFilterUserDataController : IDALDataBigIntController<WidgetFilterUser>
    {
        /// <summary>
        /// One repository instance is shared by all controller instances and threads.
        /// </summary>
        private static WidgetFilterUserRepository repository;

        /// <summary>
        /// Static constructor that sets the initial status for the repository.
        /// </summary>
        static WidgetFilterUserDataController()
        {
            // Built once per process on first use of the class.
            repository = new WidgetFilterUserRepository("Oblavan");
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iD">The ID to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public WidgetFilterUser GetOne(long iD)
        {
            return repository.GetWidgetFilterUserByWidgetFilterUserID(iD);
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iDs">The ID to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public List<WidgetFilterUser> GetMany(List<long> iDs)
        {
            // A null list is rejected; the whole list goes to the repository in one call.
            if (iDs == null)
                throw new Exception("You must supply an id for WidgetFilterUser.GetMany.");
            return repository.GetWidgetFilterUserByWidgetFilterUserIDs(iDs);
        }

        /// <summary>
        /// Calls into the data logic tier to return all of the objects from the table. 
        /// </summary>
        /// <returns>The BLL version of the object list.</returns>
        public List<WidgetFilterUser> GetAll()
        {
            return repository.GetAllFromWidgetFilterUser();
        }

        /// <summary>
        /// Calls into the data logic tier and tells that tier to insert a given object. 
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to insert.</param>
        /// <returns>The BLL version of the pass in object, with any modifications from the insert (ID, etc.).</returns>
        public WidgetFilterUser InsertOne(WidgetFilterUser domainObject)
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
        public List<WidgetFilterUser> InsertMany(List<WidgetFilterUser> domainObject)
        {
            var returnList = new List<WidgetFilterUser>();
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
        public void UpdateOne(WidgetFilterUser domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual update method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to update.</param>
        public void UpdateMany(List<WidgetFilterUser> domainObject)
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
        public void DeleteOne(WidgetFilterUser domainObject)
        {
            // A null object throws before the repository is called.
            repository.Remove(domainObject.WidgetFilterUserID);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual delete method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to delete.</param>
        public void DeleteMany(List<WidgetFilterUser> domainObject)
        {
            foreach (var dObj in domainObject)
            {
                repository.Remove(dObj.WidgetFilterUserID);
            }
        }

        /// <summary>
        /// Calls into the data logic tier to search the table by field. Fields passed in are interpreted to be AND along with the rest of the 
        /// non null comparisons. Fields passed in as NULL will be ignored. 
        /// </summary>
        /// <param name="domainObject">The WCF parameter that holds the values to search the table against.</param>
        /// <returns>A list of objects matching the search (empty if none found).</returns>
        public List<WidgetFilterUser> Search(WCFSearchParameter domainObject)
        {
            // Requires SearchInts of at least 6, SearchStrings of at least 4, SearchBigInts of 2
            // and SearchDates of 2 slots.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            int? widgetQueryFilterID = domainObject.SearchInts[0];
            // Slots 1 to 3 are ignored, which keeps widgetID at 4 and userToRoleID at 5.
            _ = domainObject.SearchInts[1];
            _ = domainObject.SearchInts[2];
            _ = domainObject.SearchInts[3];
            int? widgetID = domainObject.SearchInts[4];
            int? userToRoleID = domainObject.SearchInts[5];
            string description = domainObject.SearchStrings[0];
            // The widget name is in slot 2 and the header in slot 1, the reverse of the other
            // widget controllers, which use 0 for name and 1 for header.
            string widgetName = domainObject.SearchStrings[2];
            string widgetHeader = domainObject.SearchStrings[1];
            string userToRoleName = domainObject.SearchStrings[3];
            // The record's own ID comes from SearchBigInts because it is a long, while
            // widgetQueryFilterID is an int taken from SearchInts[0].
            long? widgetFilterUserID = domainObject.SearchBigInts[0];
            long? pK = domainObject.SearchBigInts[1];
            DateTime? startDate = domainObject.SearchDates[0];
            DateTime? endDate = domainObject.SearchDates[1];
            return repository.GetWidgetFilterUserSearch(widgetFilterUserID, widgetQueryFilterID, pK, description, isActive, widgetHeader, startDate, widgetName, endDate, widgetID, userToRoleID, userToRoleName);
        }
    }
}
