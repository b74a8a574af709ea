using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This is the Data Controller class for the UserToPrinter Repository
    /// </summary>
    public class UserToPrinterDataController : IDALDataController<UserToPrinter>
    {
        /// <summary>
        /// One repository instance is shared by every controller instance and every thread, so any
        /// state it keeps is shared as well.
        /// </summary>
        private static UserToPrinterRepository repository;

        /// <summary>
        /// Static constructor that sets the initial status for the repository.
        /// </summary>
        static UserToPrinterDataController()
        {
            // Built once per process on first use of the class; if this constructor throws, every
            // later use of the type fails with a TypeInitializationException.
            repository = new UserToPrinterRepository("Oblavan");
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iD">The ID to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public UserToPrinter GetOne(int iD)
        {
            return repository.GetUserToPrinterByUserToPrinterID(iD);
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iD">The ID list to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public List<UserToPrinter> GetMany(List<int> iD)
        {
            // A null list is rejected, but an empty list is allowed and yields an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for UserToPrinter.GetMany.");
            var returnList = new List<UserToPrinter>();
            // One repository call per ID, in list order; a duplicate ID fetches its row twice, and
            // an ID with no match adds whatever the repository returns for it.
            foreach (var ID in iD)
            {
                returnList.Add(repository.GetUserToPrinterByUserToPrinterID(ID));
            }
            return returnList;
        }

        /// <summary>
        /// Calls into the data logic tier to return all of the objects from the table. 
        /// </summary>
        /// <returns>The BLL version of the object list.</returns>
        public List<UserToPrinter> GetAll()
        {
            return repository.GetAllFromUserToPrinter();
        }

        /// <summary>
        /// Calls into the data logic tier and tells that tier to insert a given object. 
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to insert.</param>
        /// <returns>The BLL version of the pass in object, with any modifications from the insert (ID, etc.).</returns>
        public UserToPrinter InsertOne(UserToPrinter domainObject)
        {
            // The same instance is handed back, so any key the repository sets on it during Add is
            // visible to the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual insert method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to insert.</param>
        /// <returns>The BLL version of the pass in object, with any modifications from the insert.</returns>
        public List<UserToPrinter> InsertMany(List<UserToPrinter> domainObject)
        {
            var returnList = new List<UserToPrinter>();
            // Each item is added on its own with no batch rollback; if one add throws, the earlier
            // ones stay added and the exception escapes before the list is returned.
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
        public void UpdateOne(UserToPrinter domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual update method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to update.</param>
        public void UpdateMany(List<UserToPrinter> domainObject)
        {
            // Saved one by one; a failure part way leaves earlier items saved.
            foreach (var dObj in domainObject)
            {
                repository.Save(dObj);
            }
        }

        /// <summary>
        /// Calls into the data logic tier and tells that tier to remove a given object. 
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to remove.</param>
        public void DeleteOne(UserToPrinter domainObject)
        {
            // Only the ID is passed on, so a null object throws before the repository is reached.
            repository.Remove(domainObject.UserToPrinterID);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual delete method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to delete.</param>
        public void DeleteMany(List<UserToPrinter> domainObject)
        {
            foreach (var dObj in domainObject)
            {
                repository.Remove(dObj.UserToPrinterID);
            }
        }

        /// <summary>
        /// Calls into the data logic tier to search the table by field. Fields passed in are interpreted to be AND along with the rest of the 
        /// non null comparisons. Fields passed in as NULL will be ignored. 
        /// </summary>
        /// <param name="domainObject">The WCF parameter that holds the values to search the table against.</param>
        /// <returns>A list of objects matching the search (empty if none found).</returns>
        public List<UserToPrinter> Search(WCFSearchParameter domainObject)
        {
            // Slot positions are a fixed contract with the caller: SearchObjects[0] is the active
            // flag, SearchInts needs at least 5 slots and SearchStrings at least 2, or this throws
            // IndexOutOfRangeException.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            int? userToPrinterID = domainObject.SearchInts[0];
            int? divisionID = domainObject.SearchInts[1];
            int? returnTypeID = domainObject.SearchInts[2];
            int? printerTypeID = domainObject.SearchInts[3];
            int? transactionModifiedUser = domainObject.SearchInts[4];
            string userToPrinterName = domainObject.SearchStrings[0];
            string printerName = domainObject.SearchStrings[1];
            // SearchInts[2] is not a filter of its own; it is combined with the name text by
            // SearchHelper.StringOp into one name criterion.
            return repository.GetUserToPrinterSearch(isActive, userToPrinterID, divisionID, SearchHelper.StringOp(returnTypeID, userToPrinterName), printerTypeID, transactionModifiedUser, printerName);
        }
    }
}
