/*
 * Serves Location records through one static repository shared by all instances, forwarding
 * single-record reads and writes directly. Unlike the per-item loops used for writes, GetMany
 * sends every requested ID to the repository in one call as a comma-separated string. Search maps
 * a positional WCFSearchParameter onto the repository's location search arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LocationDataController : IDALDataController<Location>
    {
        #region Declaration

        private static LocationRepository repository;

        #endregion

        #region Constructor

        static LocationDataController()
        {
            repository = new LocationRepository("Oblavan");
        }

        #endregion

        #region Interface IDataController

        public BusinessEntities.Location GetOne(int iD)
        {
            return repository.GetLocationByLocationID(iD);
        }

        /// <summary>
        /// Looks up by address ID, not location ID, and returns the single location the repository
        /// finds for it.
        /// </summary>
        public BusinessEntities.Location GetStatusByAddressID(int iD)
        {
            return repository.GetLocationByAddressID(iD);
        }

        public List<BusinessEntities.Location> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for Location.GetMany.");

            List<BusinessEntities.Location> utr = new List<BusinessEntities.Location>();

            // Joins the IDs with commas, so [3, 7, 12] becomes "3,7,12" and one repository call
            // returns every match. An empty list sends an empty string, and result order and
            // duplicates depend on the repository.
            utr.AddRange(repository.GetLocationsByLocationIDs(string.Join(",", iD)));

            return utr;
        }

        public List<BusinessEntities.Location> GetAll()
        {
            return repository.GetAllFromLocation();
        }

        public Location InsertOne(Location domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<BusinessEntities.Location> InsertMany(List<Location> domainObject)
        {

            List<Location> result = new List<Location>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }
            return result;
        }

        public void UpdateOne(Location domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves items one at a time in list order; an exception stops the loop with earlier saves
        /// already made.
        /// </summary>
        public void UpdateMany(List<Location> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(Location domainObject)
        {
            repository.Remove(domainObject.LocationID);
        }

        public void DeleteMany(List<Location> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.LocationID);
            }
        }
        #endregion

        #region Interface ISearchableDataController

        /// <summary>
        /// Positions map as: SearchObjects[0] as a nullable bool, SearchInts[0] to [3] directly,
        /// SearchInts[4] and [5] paired with SearchStrings[0] and [1] via SearchHelper.StringOp.
        /// Then come SearchInts[6] narrowed to a nullable short, SearchInts[7] and [8], and finally
        /// SearchStrings[2].
        /// </summary>
        public List<Location> Search(WCFSearchParameter domainObject) => repository.GetLocationSearch(
            (bool?)domainObject.SearchObjects[0],
            domainObject.SearchInts[0],
            domainObject.SearchInts[1],
            domainObject.SearchInts[2],
            domainObject.SearchInts[3],
            SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[0]),
            SearchHelper.StringOp(domainObject.SearchInts[5], domainObject.SearchStrings[1]),
            (short?)domainObject.SearchInts[6],
            domainObject.SearchInts[7],
            domainObject.SearchInts[8],
            domainObject.SearchStrings[2]);
        #endregion
    }
}
