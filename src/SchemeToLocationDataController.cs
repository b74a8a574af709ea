/*
 * Provides data access for SchemeToLocation records by passing single and batch CRUD calls to one
 * repository created by the static constructor and shared process-wide. Batch methods loop over
 * the single-record repository calls. Search reads six integer filters and one text filter from
 * fixed positions in a WCFSearchParameter and passes them through unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SchemeToLocationDataController : IDALDataController<SchemeToLocation>
    {
        /// <summary>
        /// One instance for the whole process, set once when the class is first used.
        /// </summary>
        private static SchemeToLocationRepository repository;

        static SchemeToLocationDataController()
        {
            // A throw here becomes TypeInitializationException, and every later use of the class
            // fails the same way.
            repository = new SchemeToLocationRepository("Oblavan");
        }

        /// <summary>
        /// Returns one SchemeToLocation matching the given ID.
        /// </summary>
        public SchemeToLocation GetOne(int iD)
        {
            return repository.GetSchemeToLocationBySchemeToLocationID(
                iD);
        }

        /// <summary>
        /// Returns a list of SchemeToLocation matching the given IDs.
        /// </summary>
        public List<SchemeToLocation> GetMany(List<int> iD)
        {
            // Only null throws. An empty list gives an empty result.
            if (iD == null)
            {
                throw new System.Exception("You must supply an id for SchemeToLocation.GetMany.");
            }

            List<SchemeToLocation> domainObjects = new List<SchemeToLocation>();

            // Makes one lookup per id, keeping input order and duplicates.
            foreach (int id in iD)
            {
                domainObjects.Add(repository.
                    GetSchemeToLocationBySchemeToLocationID(id));
            }

            return domainObjects;
        }

        /// <summary>
        /// Returns a list of all SchemeToLocations.
        /// </summary>
        public List<SchemeToLocation> GetAll()
        {
            return repository.GetAllFromSchemeToLocation();
        }

        /// <summary>
        /// Inserts one SchemeToLocation.
        /// </summary>
        public SchemeToLocation InsertOne(SchemeToLocation domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts a batch of SchemeToLocation.
        /// </summary>
        public List<SchemeToLocation> InsertMany(List<SchemeToLocation> domainObject)
        {
            List<SchemeToLocation> schemeToLocations = new List<SchemeToLocation>();

            // Each Add is separate, so a failure partway leaves the earlier items added.
            foreach (SchemeToLocation schemeToLocation in domainObject)
            {
                repository.Add(schemeToLocation);
                schemeToLocations.Add(schemeToLocation);
            }

            return schemeToLocations;
        }

        /// <summary>
        /// Updates one SchemeToLocation.
        /// </summary>
        public void UpdateOne(SchemeToLocation domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates a batch of SchemeToLocation.
        /// </summary>
        public void UpdateMany(List<SchemeToLocation> domainObject)
        {
            foreach (SchemeToLocation schemeToLocation in domainObject)
            {
                repository.Save(schemeToLocation);
            }
        }

        /// <summary>
        /// Deletes one SchemeToLocation.
        /// </summary>
        public void DeleteOne(SchemeToLocation domainObject)
        {
            // Only SchemeToLocationID is read to pick the row to remove.
            repository.Remove(domainObject.SchemeToLocationID);
        }

        /// <summary>
        /// Deletes a batch of SchemeToLocation.
        /// </summary>
        public void DeleteMany(List<SchemeToLocation> domainObject)
        {
            foreach (SchemeToLocation schemeToLocation in domainObject)
            {
                repository.Remove(schemeToLocation.SchemeToLocationID);
            }
        }

        /// <summary>
        /// Returns a list of SchemeToLocation matching the given search parameters.
        /// </summary>
        public List<SchemeToLocation> Search(WCFSearchParameter domainObject)
        {
            // Needs at least 6 SearchInts and 1 SearchStrings entry, or the indexing throws. No
            // operator codes are read, so createdBy is passed as raw text.
            int? schemeToLocationID = domainObject.SearchInts[0];
            int? resultTypeID = domainObject.SearchInts[1];
            int? resultGroupSchemeToLocationID = domainObject.SearchInts[2];
            int? resultGroupID = domainObject.SearchInts[3];
            int? locationID = domainObject.SearchInts[4];
            int? locationTypeID = domainObject.SearchInts[5];
            string createdBy = domainObject.SearchStrings[0];

            // Positional arguments in the repository's parameter order, which here matches the
            // unpacking order above.
            return repository.GetSchemeToLocationSearch(
                schemeToLocationID, 
                resultTypeID, 
                resultGroupSchemeToLocationID, 
                resultGroupID, 
                locationID, 
                locationTypeID, 
                createdBy);
        }
    }
}
