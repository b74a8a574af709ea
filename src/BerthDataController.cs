using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Int-keyed berth controller backed by one static repository shared by every instance.
    /// </summary>
    public class BerthDataController : IDALDataController<Berth>
    {
        //Create new database repository
        private static BerthRepository repository;

        static BerthDataController()
        {
            // Runs once per AppDomain; if it throws, the class stays unusable.
            repository = new BerthRepository("labuser");
        }

        /// <summary>
        /// Gets a single instance of an Berth
        /// </summary>
        /// <param name="ID">The ID</param>
        public Berth GetOne(int ID)
        {
            return repository.GetBerthByBerthID(ID);
        }

        /// <summary>
        /// Returns the same result as GetOne; the parameter is passed as a berth ID.
        /// </summary>
        public Berth GetBerthsByBerthsID(int jobID)
        {
            return repository.GetBerthByBerthID(jobID);
        }

        /// <summary>
        /// Gets a list of instances of Berth by BerthID
        /// </summary>
        public List<Berth> GetMany(List<int> ID)
        {
            // Null throws, an empty list returns empty; order and duplicates are kept.
            if (ID == null)
            {
                throw new Exception("You must supply an id for Berths.GetMany.");
            }

            List<Berth> retBerthsObjects = new List<Berth>();

            foreach (int i in ID)
            {
                Berth BerthsObject = repository.GetBerthByBerthID(i);
                retBerthsObjects.Add(BerthsObject);
            }

            return retBerthsObjects;
        }

        /// <summary>
        /// Gets all instances of an Berth
        /// </summary>
        public List<Berth> GetAll()
        {
            return repository.GetAllFromBerth();
        }


        /// <summary>
        /// Inserts one instance of Berth into the Database
        /// </summary>
        /// <param name="domainObject">Berth to be instered</param>
        public Berth InsertOne (Berth domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Inserts many instances of a Berth into the Database
        /// </summary>
        /// <param name="domainObject">List of Berths to be instered</param>
        public List<Berth> InsertMany(List<Berth> domainObject)
        {
            // Each Add is separate, so an exception partway leaves a partial insert.
            List<Berth> ret = new List<Berth>();

            foreach (Berth berth in domainObject)
            {
                repository.Add(berth);
                ret.Add(berth);
            }

            return ret;
        }

        /// <summary>
        /// Updates an instance of a Berth into the Database
        /// </summary>
        public void UpdateOne(Berth domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// Updates a List of instances of a Berth into the Database
        /// </summary>
        public void UpdateMany(List<Berth> domainObject)
        {
            foreach (Berth ass in domainObject)
            {
                repository.Save(ass);
            }
        }

        /// <summary>
        /// Delete an instance of a Berth from the Database
        /// </summary>
        /// <param name="domainObject">Berth to be deleted</param>
        public void DeleteOne(Berth domainObject)
        {
            repository.Remove(domainObject.BerthID);
        }
        /// <summary>
        /// Deletes a List of instances of a Berth from the Database
        /// </summary>
        /// <param name="domainObject">List of Berths to be deleted</param>
        public void DeleteMany(List<Berth> domainObject)
        {
            foreach (Berth ass in domainObject)
            {
                repository.Remove(ass.BerthID);
            }
        }

        /// <summary>
        /// Finds instances of a Berth from the Database
        /// </summary>
        /// <param name="domainObject">Berth object containing the search parameters</param>
        public List<Berth> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects must be an object[] whose first entry is null or a boxed bool;
            // SearchInts needs 5 entries and SearchStrings 3.
            bool? mooredFrom = (bool?)domainObject.SearchObjects[0];
            int? shipIDFrom = domainObject.SearchInts[0];
            int? shipIDTo = domainObject.SearchInts[1];
            int? shipIDOp = domainObject.SearchInts[2];
            int? berthIDFrom = domainObject.SearchInts[3];
            int? berthIDTo = domainObject.SearchInts[4];
            string berthNameFrom = domainObject.SearchStrings[0];
            string berthNameTo = domainObject.SearchStrings[1];
            string berthNameOp = domainObject.SearchStrings[2];

            // Positional call; the argument order and the two StringOp pairings must match what
            // the repository expects.
            return repository.GetBerthSearch(mooredFrom, shipIDFrom, SearchHelper.StringOp(shipIDTo, berthNameFrom), SearchHelper.StringOp(shipIDOp, berthNameTo), berthIDFrom, berthIDTo, berthNameOp);
        }
    }
}
