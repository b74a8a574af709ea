using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This is the Data Controller class for the UserToRole Repository
    /// </summary>
    public class UserToRoleDataController : IDALDataController<UserToRole>
    {
        /// <summary>
        /// One repository instance is shared by all controller instances and threads.
        /// </summary>
        private static UserToRoleRepository repository;

        /// <summary>
        /// Static constructor that sets the initial status for the repository.
        /// </summary>
        static UserToRoleDataController()
        {
            // Built once per process on first use of the class; a failure here makes the type
            // unusable for the rest of the process.
            repository = new UserToRoleRepository("Oblavan");
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iD">The ID to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public UserToRole GetOne(int iD)
        {
            return repository.GetUserToRoleByUserToRole(iD);
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by its user name. 
        /// </summary>
        /// <param name="divisionID">The division to query within.</param>
        /// <param name="strID">The user name to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public UserToRole GetOneByString(short? divisionID, string strID)
        {
            // Null, empty and whitespace-only names are all rejected here, unlike GetByUserName,
            // which only rejects null.
            if (string.IsNullOrWhiteSpace(strID))
                throw new Exception("You must supply an id for UserToRole.GetOne.");
            return repository.GetUserToRoleByUserName(divisionID, strID);
        }

        /// <summary>
        /// Calls into the data logic tier to return an designated object by that objects ID value. 
        /// </summary>
        /// <param name="iD">The ID list to query the database for.</param>
        /// <returns>The BLL version of the object or null.</returns>
        public List<UserToRole> GetMany(List<int> iD)
        {
            // A null list is rejected; an empty list gives an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for UserToRole.GetMany.");
            var returnList = new List<UserToRole>();
            // One lookup per ID in list order; duplicate IDs are fetched again.
            foreach (var ID in iD)
            {
                returnList.Add(repository.GetUserToRoleByUserToRole(ID));
            }
            return returnList;
        }

        /// <summary>
        /// Calls into the data logic tier to return all of the objects from the table. 
        /// </summary>
        /// <returns>The BLL version of the object list.</returns>
        public List<UserToRole> GetAll()
        {
            return repository.GetAllFromUserToRole();
        }


        /// <summary>
        /// Only null is rejected, so an empty or whitespace name still reaches the repository.
        /// </summary>
        public UserToRole GetByUserName(short? locationID, string username)
        {
            if (username == null)
                throw new Exception("You must supply an username for UserToRole.GetByUserName.");

            return repository.GetUserToRoleByUserName(locationID, username);
        }
        public UserToRole InsertOne(UserToRole domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Loops over each BLL object in the list and calls the individual insert method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the object to insert.</param>
        /// <returns>The BLL version of the pass in object, with any modifications from the insert.</returns>
        public List<UserToRole> InsertMany(List<UserToRole> domainObject)
        {
            var returnList = new List<UserToRole>();
            // No batch rollback; items added before a failing one stay added.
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
        public void UpdateOne(UserToRole domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual update method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to update.</param>
        public void UpdateMany(List<UserToRole> domainObject)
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
        public void DeleteOne(UserToRole domainObject)
        {
            // Only the ID is used, so a null object throws before the repository is called.
            repository.Remove(domainObject.UserToRoleID);
        }

        /// <summary>
        /// Loops over each BLL object in the list and calls the individual delete method.
        /// </summary>
        /// <param name="domainObject">The BLL version of the objects to delete.</param>
        public void DeleteMany(List<UserToRole> domainObject)
        {
            foreach (var dObj in domainObject)
            {
                repository.Remove(dObj.UserToRoleID);
            }
        }

        public List<UserToRole> GetAllByUserName(string strID)
        {

            // Null, empty and whitespace names are rejected before a search parameter is built.
            if (string.IsNullOrWhiteSpace(strID))
                throw new Exception("You must supply an id for UserToRole.GetAllByString.");
            
            // The arrays are sized to what Search reads: two objects, eight ints and two strings.
            // SearchStrings has only two slots, so Search leaves the NT user ID as null.
            WCFSearchParameter wsp = new WCFSearchParameter();
            wsp.SearchObjects = new object[2];
            wsp.SearchInts = new int?[8];
            wsp.SearchStrings = new string[2];

            wsp.SearchObjects[0] = true;
            // Slot 2 is the returnTypeID that Search passes with the name to
            // SearchHelper.StringOp; 3 selects the string operation applied to strID.
            wsp.SearchInts[2] = 3;
            wsp.SearchStrings[0] = strID;

            return Search(wsp);
        }

        /// <summary>
        /// Calls into the data logic tier to search the table by field. Fields passed in are interpreted to be AND along with the rest of the 
        /// non null comparisons. Fields passed in as NULL will be ignored. 
        /// </summary>
        /// <param name="domainObject">The WCF parameter that holds the values to search the table against.</param>
        /// <returns>A list of objects matching the search (empty if none found).</returns>
        public List<UserToRole> Search(WCFSearchParameter domainObject)
        {
            // The caller must fill SearchObjects with at least 2 slots, SearchInts with 8 and
            // SearchStrings with 2; a shorter array throws IndexOutOfRangeException.
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            bool? supervisor = (bool?)domainObject.SearchObjects[1];
            int? userToRoleID = domainObject.SearchInts[0];
            int? locationID = domainObject.SearchInts[1];
            int? returnTypeID = domainObject.SearchInts[2];
            int? roleID = domainObject.SearchInts[3];
            int? transactionModifiedUser = domainObject.SearchInts[4];
            int? ldapAuthenticationTypeID = domainObject.SearchInts[5];
            // The cast narrows int? to short?; a value outside the short range wraps silently
            // unless a checked context is in force.
            short? divisionID = (short?)domainObject.SearchInts[6];
            int? userToRoleSecurityID = domainObject.SearchInts[7];
            string userToRoleName = domainObject.SearchStrings[0];
            string data = domainObject.SearchStrings[1];
            // Slot 2 is optional, so older two-slot callers such as GetAllByUserName still work,
            // with the NT user ID left as null.
            string userNTUserID = null; if (domainObject.SearchStrings.Length > 2) userNTUserID = domainObject.SearchStrings[2];
            return repository.GetUserToRoleSearch(isActive, userToRoleID, locationID, SearchHelper.StringOp(returnTypeID, userToRoleName), roleID, transactionModifiedUser, data, ldapAuthenticationTypeID, divisionID, supervisor, userToRoleSecurityID, userNTUserID);
        }
    }
}
