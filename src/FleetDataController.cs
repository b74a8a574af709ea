using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// A pass-through controller for fleets. Unlike the others, it has no XML batch method but
    /// offers GetManyFleet.
    /// </summary>
    public class FleetDataController : IDALDataController<Fleet>
    {
        #region Members
        /// <summary>
        /// Static and shared across all instances, built once from the name "Oblavan".
        /// </summary>
        private static FleetRepository repository = new FleetRepository("Oblavan");
        #endregion

        #region Public Methods

        #region GetOne
        /// <summary>
        /// Will return a single Fleet object from the database.
        /// Just pass in the primary key as an int to get the Fleet.
        /// </summary>
        /// <param name="iD">The ID (int) for the Fleet.</param>
        /// <returns>Fleet object.</returns>
        public Fleet GetOne(int iD)
        {
            return repository.GetFleetByFleetID(iD);
        }
        #endregion

        #region GetMany
        /// <summary>
        /// Will return a List of Fleet objects from the database.
        /// Pass in a List of integers containing Fleet IDs.
        /// </summary>
        /// <param name="iD">The ID (List of int) for the list of objects we want to get from the database.</param>
        /// <returns>List of Fleet objects.</returns>
        public List<Fleet> GetMany(List<int> iD)
        {
            // Only null is rejected. Each ID costs one repository call, and the results keep the
            // input order, including any duplicates.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Fleet.GetMany.");
            }
            else
            {
                List<Fleet> all = new List<Fleet>();
                foreach (int i in iD)
                {
                    all.Add(repository.GetFleetByFleetID(i));
                }
                return all;
            }
        }
        #endregion
        #region GetAll
        /// <summary>
        /// Will return a List of Fleet objects for all Fleet in the database.
        /// Just call .GetAll - No ranges or anything to pass in - be careful.
        /// </summary>
        /// <returns>List of all Fleet objects from the database.</returns>
        public List<Fleet> GetAll()
        {
            return repository.GetAllFromFleet();
        }
        #endregion

        #region InsertOne
        /// <summary>
        /// Will insert a single Fleet object into the database.
        /// This will also update the Primary Key on the Fleet.
        /// </summary>
        /// <param name="domainObject">The Fleet to create in the database.</param>
        /// <returns>Fleet object - with new ID.</returns>
        public Fleet InsertOne(Fleet domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Will insert many Fleet objects into the database.
        /// This will also update the Primary Key on the Fleet.
        /// </summary>
        /// <param name="domainObject">The list of Fleet to create in the database.</param>
        /// <returns>List of Fleet objects - with new ID's.</returns>
        public List<Fleet> InsertMany(List<Fleet> domainObject)
        {
            List<Fleet> objects = new List<Fleet>();
            // No transaction is used. Earlier inserts remain if a later one throws.
            foreach (Fleet fleet in domainObject)
            {
                repository.Add(fleet);
                objects.Add(fleet);
            }
            return objects;
        }
        #endregion

        #region UpdateOne
        /// <summary>
        /// Will update a single Fleet in the database.
        /// </summary>
        /// <param name="domainObject">The Fleet to update in the database.</param>
        public void UpdateOne(Fleet domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region UpdateMany
        /// <summary>
        /// Will update many Fleet objects in the database.
        /// </summary>
        /// <param name="domainObject">The list of Fleet objects to update in the database.</param>
        public void UpdateMany(List<Fleet> domainObject)
        {
            // Each save is independent, and the first failure stops the loop.
            foreach (Fleet fleet in domainObject)
            {
                repository.Save(fleet);
            }
        }
        #endregion

        #region DeleteOne
        /// <summary>
        /// Will delete a single Fleet from the database.
        /// </summary>
        /// <param name="domainObject">The Fleet object to remove from the database.</param>
        public void DeleteOne(Fleet domainObject)
        {
            repository.Remove(domainObject.FleetID);
        }
        #endregion
        #region DeleteMany
        /// <summary>
        /// Will delete many Fleet objects from the database.
        /// </summary>
        /// <param name="domainObject">The list of Fleet objects to remove from the database.</param>
        public void DeleteMany(List<Fleet> domainObject)
        {
            // Only FleetID is used for each delete. Earlier deletes stay if a later one throws.
            foreach (Fleet fleet in domainObject)
            {
                repository.Remove(fleet.FleetID);
            }
        }
        #endregion
        #region GetManyFleet
        /// <summary>
        /// Both arguments go to the repository unchanged. How xmlFields and searchField are read is
        /// up to the repository.
        /// </summary>
        public List<Fleet> GetManyFleet(string xmlFields, string searchField)
        {
            return repository.GetManyFleet(xmlFields, searchField);
        }
        #endregion
        #region Search
        public List<Fleet> Search(WCFSearchParameter domainObject)
        {
            // Fixed positional contract: SearchInts needs 10 entries and SearchStrings needs 5.
            // Changing an index shifts every filter after it.
            int? fleetID = domainObject.SearchInts[0];
            int? divisionID = domainObject.SearchInts[1];
            int? managerID = domainObject.SearchInts[2];
            int? contractNo = domainObject.SearchInts[3];
            int? purchaseOrderProcess = domainObject.SearchInts[4];
            int? fleetNameMatchType = domainObject.SearchInts[5];
            int? shortNameMatchType = domainObject.SearchInts[6];
            int? webSiteURLMatchType = domainObject.SearchInts[7];
            int? fleetIDMatchType = domainObject.SearchInts[8];
            int? flags = domainObject.SearchInts[9];
            string fleetName = domainObject.SearchStrings[0];
            string shortName = domainObject.SearchStrings[1];
            string webSiteURL = domainObject.SearchStrings[2];
            // The start date is passed on as a string, unparsed, so its format is whatever the
            // repository accepts.
            string contractDurationStartDate = domainObject.SearchStrings[3];
            string lastUpdatedBy = domainObject.SearchStrings[4];

            // divisionID is narrowed to short, and outside the range of short it wraps in the
            // default unchecked context. Only the three name and URL filters go through StringOp.
            return repository.GetFleetSearch(fleetID, (short?)divisionID, SearchHelper.StringOp(fleetNameMatchType, fleetName), SearchHelper.StringOp(shortNameMatchType, shortName), managerID, contractNo, purchaseOrderProcess, SearchHelper.StringOp(webSiteURLMatchType, webSiteURL), contractDurationStartDate, fleetIDMatchType, flags, lastUpdatedBy);
        }
        #endregion

        #endregion
    }
}
