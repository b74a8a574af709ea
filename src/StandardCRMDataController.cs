/*
 * Gives CRUD and search access to StandardCRM records through one shared repository, and adds
 * lookups by digest, element, standard and location. Those lookups take caller-built strings and
 * pass them through unchanged. The single-item methods do the work, and the Many methods repeat
 * the single call for each element in input order. Search maps a WCFSearchParameter onto the
 * repository's positional search arguments.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.SqlClient;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardCRMDataController : IDALDataController<StandardCRM>
    {
        /// <summary>
        /// Created once by the static constructor and shared by all instances and threads.
        /// </summary>
        private static StandardCRMRepository repository;

        static StandardCRMDataController()
        {
            // Create the repository instance
            repository = new StandardCRMRepository("Oblavan");
        }

        /// <summary>
        /// All four strings are passed through unchanged; this method neither parses nor validates
        /// them, so their format is whatever the repository expects.
        /// </summary>
        public List<StandardCRM> GetStandardCRMByElementbyDigestByStandardID(string elements, string digestcodes, string standardIDs, string locationIds)
        {
            return repository.GetStandardCRMByElementbyDigestByStandardID(elements, digestcodes, standardIDs, locationIds);
        }

        public List<StandardCRM> GetStandardCRMByDigestByStandardID(string digestcodes, string standardIDs, string locationIds)
        {
            return repository.GetStandardCRMByDigestByStandardID(digestcodes, standardIDs, locationIds);
        }

        /// <summary>
        /// Gets the StandardCRM for the given StandardCRMID
        /// </summary>
        public StandardCRM GetOne(int ID)
        {
            // Unlike the other controllers' GetOne, an ID of 0 is rejected here before the
            // repository is called; negative IDs still pass through.
            if (ID == 0)
                throw new Exception("You must supply an id for StandardCRM.GetOne.");
            return repository.GetStandardCRMByStandardCRMID(ID);
        }

        /// <summary>
        /// Gets the StandardCRM for the given StandardCRMIDs
        /// </summary>
        public List<StandardCRM> GetMany(List<int> ID)
        {
            // A null list throws, while an empty list returns an empty result. Duplicate IDs
            // produce one entry per occurrence, because each ID is looked up separately.
            if (ID == null)
                throw new Exception("You must supply an id for StandardCRM.GetMany.");
            List<StandardCRM> objs = new List<StandardCRM>();
            foreach (int v in ID)
            {
                objs.Add(repository.GetStandardCRMByStandardCRMID(v));
            }
            return objs;
        }

        /// <summary>
        /// Gets all the StandardCRMs.
        /// </summary>
        public List<StandardCRM> GetAll()
        {
            return repository.GetAllFromStandardCRM();
        }

        /// <summary>
        /// Inserts the StandardCRM into database - Returns the object with ID populated
        /// </summary>
        public StandardCRM InsertOne(StandardCRM domainObject)
        {
            // Returns the caller's own instance, so an ID written by Add shows up on the returned
            // object.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts the StandardsCRM into database - Returns the object with ID populated
        /// </summary>
        public List<StandardCRM> InsertMany(List<StandardCRM> domainObject)
        {
            // Builds a new list that holds the same references as the input; items added before a
            // failing Add stay added.
            List<StandardCRM> objs = new List<StandardCRM>();
            foreach (StandardCRM obj in domainObject)
            {
                repository.Add(obj);
                objs.Add(obj);
            }
            return objs;
        }

        /// <summary>
        /// Updates the StandardCRM.
        /// </summary>
        public void UpdateOne(StandardCRM domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates the StandardsCRM.
        /// </summary>
        public void UpdateMany(List<StandardCRM> domainObject)
        {
            // Saves each element separately in list order; a null list throws when the loop
            // starts.
            foreach (StandardCRM obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        /// <summary>
        /// Deletes the StandardCRM.
        /// </summary>
        public void DeleteOne(StandardCRM domainObject)
        {
            // Deletion is by StandardCRMID alone, so an object whose ID is unset still calls
            // Remove with that value.
            repository.Remove(domainObject.StandardCRMID);
        }

        /// <summary>
        /// Deletes the StandardsCRM.
        /// </summary>
        public void DeleteMany(List<StandardCRM> domainObject)
        {
            foreach (StandardCRM obj in domainObject)
            {
                repository.Remove(obj.StandardCRMID);
            }
        }

        /// <summary>
        /// Searches StandardCRMs.
        /// </summary>
        public List<StandardCRM> Search(WCFSearchParameter domainObject)
        {
            // Needs at least 6 SearchInts and 3 SearchStrings. SearchInts[1] and [2] pair with
            // SearchStrings[0] and [1] through StringOp, and SearchStrings[2] goes to the
            // repository as raw text between SearchInts[4] and [5].
            return repository.GetStandardCRMSearch(
                domainObject.SearchInts[0],
                SearchHelper.StringOp(domainObject.SearchInts[1], domainObject.SearchStrings[0]),
                SearchHelper.StringOp(domainObject.SearchInts[2], domainObject.SearchStrings[1]),
                domainObject.SearchInts[3],
                domainObject.SearchInts[4],
                domainObject.SearchStrings[2],
                domainObject.SearchInts[5]
            );
        }

        /// <summary>
        /// Passes both strings to the repository as given; any splitting of several digest codes
        /// happens there, not here.
        /// </summary>
        public List<StandardCRM> GetStandardCRMByManyDigest(string digestcodes, string locationIds)
        {
            return repository.GetStandardCRMByManyDigest(digestcodes, locationIds);
        }
    }
}
