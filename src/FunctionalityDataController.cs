/*
 * Serves Functionality records by forwarding each read, insert, update, delete and search to one
 * static FunctionalityRepository that all instances share. The list methods call the single-record
 * repository method once per item, in list order. If one call fails part-way, the items handled
 * before it stay processed. Search unpacks a positional WCFSearchParameter into the repository's
 * search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class FunctionalityDataController : IDALDataController<Functionality>
    {
        #region Declaration

        /// <summary>
        /// Static, so one repository exists per controller type however many controllers are
        /// created; only the static constructor assigns it.
        /// </summary>
        private static FunctionalityRepository repository;

        #endregion

        #region Constructor

        /// <summary>
        /// Runs once per AppDomain, before first use, so every instance shares the repository built
        /// for the "Oblavan" store.
        /// </summary>
        static FunctionalityDataController()
        {
            repository = new FunctionalityRepository("Oblavan");
        }

        #endregion

        #region Interface IDataController

        public BusinessEntities.Functionality GetOne(int iD)
        {
            return repository.GetFunctionalityByFunctionalityID(iD);
        }

        /// <summary>
        /// Makes one repository lookup per ID in input order, so [4, 4, 9] yields three entries
        /// with the record for 4 twice. An empty list yields an empty result, and whatever the
        /// repository returns for an unknown ID is added as is.
        /// </summary>
        public List<Functionality> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new System.Exception("You must supply an id for Functionality.GetMany.");

            List<Functionality> list = new List<Functionality>();
            foreach (int item in iD)
            {
                list.Add(repository.GetFunctionalityByFunctionalityID(item));
            }
            return list;
        }

        public List<BusinessEntities.Functionality> GetAll()
        {
            return repository.GetAllFromFunctionality();
        }

        /// <summary>
        /// Returns the same instance it was given, carrying whatever the repository set on it
        /// during Add.
        /// </summary>
        public Functionality InsertOne(Functionality domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<BusinessEntities.Functionality> InsertMany(List<Functionality> domainObject)
        {

            List<Functionality> result = new List<Functionality>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }
            return result;
        }

        public void UpdateOne(Functionality domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Functionality> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(Functionality domainObject)
        {
            // Only FunctionalityID is read; the passed object's other fields play no part in the
            // delete.
            repository.Remove(domainObject.FunctionalityID);
        }

        public void DeleteMany(List<Functionality> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.FunctionalityID);
            }
        }

        #endregion

        #region Interface ISearchableDataController

        /// <summary>
        /// Arguments are taken by position: SearchObjects[0] as a nullable bool, SearchInts[0] and
        /// [1] directly, SearchInts[2] and [3] paired with SearchStrings[0] and [1] through
        /// SearchHelper.StringOp, then SearchInts[4], [5] and SearchStrings[2]. A null object gives
        /// a null filter, a non-bool object throws InvalidCastException, and too few entries throw
        /// on indexing.
        /// </summary>
        public List<Functionality> Search(WCFSearchParameter domainObject) => repository.GetFunctionalitySearch(
            (bool?)domainObject.SearchObjects[0],
            domainObject.SearchInts[0],
            domainObject.SearchInts[1],
            SearchHelper.StringOp(domainObject.SearchInts[2], domainObject.SearchStrings[0]),
            SearchHelper.StringOp(domainObject.SearchInts[3], domainObject.SearchStrings[1]),
            domainObject.SearchInts[4],
            domainObject.SearchInts[5],
            domainObject.SearchStrings[2]);

        #endregion
    }
}
