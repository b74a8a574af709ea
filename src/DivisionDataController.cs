using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class DivisionDataController : IDALDataController<Division>
    {
        /// <summary>
        /// One repository is shared across all instances and threads and is built once in the
        /// static constructor; a failure there leaves the type unusable.
        /// </summary>
        static DivisionRepository repository;
        static DivisionDataController()
        {
            repository = new DivisionRepository("Oblavan");
        }
        /// <summary>
        /// Gets A Single Division By Key
        /// </summary>
        /// <param name="iD">Division Key</param>
        /// <returns>Division</returns>
        public Division GetOne(int iD)
        {
            // The int key is narrowed to Int16 in an unchecked cast, so keys outside -32768..32767
            // wrap to a different key instead of throwing.
            return repository.GetDivisionByDivisionID((Int16)iD);
        }
        /// <summary>
        /// Get Multiple Divisions By Key
        /// </summary>
        /// <param name="iD">List of Division Keys</param>
        /// <returns>List of Divisions</returns>
        public List<Division> GetMany(List<int> iD)
        {
            // A null key list is rejected. An empty list returns an empty result, and duplicate
            // keys are each looked up and added again.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Division.GetMany.");
            }

            List<Division> ret = new List<Division>();
            foreach (int thisID in iD)
            {
                // The same unchecked narrowing applies to every key in the list, e.g. 70000 wraps
                // to 4464.
                Int16 lookupID = (Int16)thisID;
                var toAdd = repository.GetDivisionByDivisionID(lookupID);
                ret.Add(toAdd);
            }
            return ret;
        }
        /// <summary>
        /// Get All Divisions
        /// </summary>
        /// <returns>List of Divisions</returns>
        public List<Division> GetAll()
        {
            return repository.GetAllFromDivision();
        }
        /// <summary>
        /// Insert A Single Division
        /// </summary>
        /// <param name="domainObject">Division Domain Object To Save</param>
        public Division InsertOne(Division domainObject)
        {
            // The same instance that was passed in is returned after Add, so any values the
            // repository sets on it are visible to the caller.
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Insert Multiple Divisions
        /// </summary>
        /// <param name="domainObject">List of new Division Domain Objects To Save</param>
        public List<Division> InsertMany(List<Division> domainObject)
        {
            var ret = new List<Division>();
            // Each Division is added separately, so a failure leaves earlier ones saved and later
            // ones untouched.
            foreach (Division thisDivision in domainObject)
            {
                repository.Add(thisDivision);
                ret.Add(thisDivision);
            }
            return ret;
        }
        /// <summary>
        /// Update A Single Division
        /// </summary>
        /// <param name="domainObject">Division Domain Object To Save</param>
        public void UpdateOne(Division domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// Update Multiple Divisions
        /// </summary>
        /// <param name="domainObject">List of Division Domain Objects To Save</param>
        public void UpdateMany(List<Division> domainObject)
        {
            foreach (Division thisDivision in domainObject)
            {
                repository.Save(thisDivision);
            }
        }
        /// <summary>
        /// Delete a single Division
        /// </summary>
        /// <param name="domainObject">Division to delete</param>
        public void DeleteOne(Division domainObject)
        {
            repository.Remove(domainObject.DivisionID);
        }
        /// <summary>
        /// Delete Multiple Divisions
        /// </summary>
        /// <param name="domainObject">List of Divisions to delete</param>
        public void DeleteMany(List<Division> domainObject)
        {
            foreach (Division thisDivision in domainObject)
            {
                repository.Remove(thisDivision.DivisionID);
            }
        }

        /// <summary>
        /// Flexible Search By Key
        /// </summary>
        /// <param name="domainObject">Search Parameters</param>
        /// <returns>List of Divisions</returns>
        public List<Division> Search(WCFSearchParameter domainObject)
        {
            // Search slots are positional. The first int slot is cast to Int16 unchecked, and a
            // SearchInts or SearchStrings list shorter than the indexes read here throws.
            Int16? divisionID = (Int16?)domainObject.SearchInts[0];
            int? flags = domainObject.SearchInts[1];
            int? iDStringOp = domainObject.SearchInts[2];
            int? nameStringOp = domainObject.SearchInts[3];
            int? retentionYears = domainObject.SearchInts[4];
            int? active = domainObject.SearchInts[5];
            string iDStr = domainObject.SearchStrings[0];
            string nameStr = domainObject.SearchStrings[1];
            string countryCode = domainObject.SearchStrings[2];

            // Each string criterion is paired with its operator slot through SearchHelper before
            // it reaches the repository. Flags, retention years, active and the country code are
            // passed through as they are.
            return repository.GetDivisionSearch(divisionID, SearchHelper.StringOp(iDStringOp, iDStr), SearchHelper.StringOp(nameStringOp, nameStr), flags, retentionYears, active, countryCode);
        }
    }

}
