/*
 * Exposes legacy QC samples through the data-controller contract, routing every call to a single
 * static repository set up in the static constructor. The CRUD methods forward one item at a time.
 * Search turns positional slots of a WCFSearchParameter into repository filter arguments.
 * GetLegacyQCSampleByClientID reuses Search by building a parameter that fills only the client id
 * slot.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LegacyQCSampleDataController : IDALDataController<LegacyQCSample>  
    {
        static LegacyQCSampleRepository repository;

        static LegacyQCSampleDataController()
        {
            repository = new LegacyQCSampleRepository("Oblavan");
        }
        public LegacyQCSample GetOne(int iD)
        {
            return repository.GetLegacyQCSampleByLegacyQCSampleID(iD);
        }

        /// <summary>
        /// Ids are looked up one call each, in input order. A null list throws, and an empty list
        /// returns an empty list.
        /// </summary>
        public List<LegacyQCSample> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for LegacyQCSample.GetMany.");
            }

            List<LegacyQCSample> result = new List<LegacyQCSample>();
            foreach (int id in iD)
            {

                result.Add(repository.GetLegacyQCSampleByLegacyQCSampleID(id));
            }
            return result;
        }
        public List<LegacyQCSample> GetAll()
        {
            return repository.GetAllFromLegacyQCSample();
        }

        public LegacyQCSample InsertOne(LegacyQCSample domainObject)
        {
            repository.Add(domainObject);
            return domainObject;

        }

        /// <summary>
        /// Adds the items in list order and returns a new list of the same references.
        /// </summary>
        public List<LegacyQCSample> InsertMany(List<LegacyQCSample> domainObject)
        {
            List<LegacyQCSample> result = new List<LegacyQCSample>();
            foreach (LegacyQCSample legacyQCSample in domainObject)
            {
                repository.Add(legacyQCSample);
                result.Add(legacyQCSample);

            }
            return result;
        }



        public void UpdateOne(LegacyQCSample domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<LegacyQCSample> domainObject)
        {
            foreach (LegacyQCSample legacyQCSample in domainObject)
                repository.Save(legacyQCSample);

        }
        /// <summary>
        /// Only LegacyQCSampleID is passed to the repository for removal.
        /// </summary>
        public void DeleteOne(LegacyQCSample domainObject)
        {
            repository.Remove(domainObject.LegacyQCSampleID);
        }
        public void DeleteMany(List<LegacyQCSample> domainObject)
        {
            foreach (LegacyQCSample legacyQCSample in domainObject)
                repository.Remove(legacyQCSample.LegacyQCSampleID);
        }
        /// <summary>
        /// Reads SearchInts[0] to [4] and SearchStrings[0] to [2]. SearchInts[1] is combined with
        /// SearchStrings[0], and SearchInts[2] with SearchStrings[1], through
        /// SearchHelper.StringOp. SearchStrings[2] is passed on its own.
        /// </summary>
        public List<LegacyQCSample> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            Int32? ClientIDSearch = domainObject.SearchInts[0];

            Int32? JobNumberSearch = domainObject.SearchInts[1];
            Int32? JobYearSearch = domainObject.SearchInts[2];
            Int32? CreatedByIDSearch = domainObject.SearchInts[3];
            Int32? DateEnteredSearchOpEnum = domainObject.SearchInts[4];

            String LegacyQCJobReference = domainObject.SearchStrings[0];
            String JobName1 = domainObject.SearchStrings[1];
            String JobName2 = domainObject.SearchStrings[2];

            return repository.GetLegacyQCSampleSearch(ClientIDSearch, SearchHelper.StringOp(JobNumberSearch, LegacyQCJobReference), SearchHelper.StringOp(JobYearSearch, JobName1), CreatedByIDSearch, DateEnteredSearchOpEnum, JobName2);
        }
        public List<LegacyQCSample> GetLegacyQCSampleByClientID(Int32 clientID)
        {
            // The arrays are sized to exactly the slots Search reads: five ints with only index 0
            // set, and three strings that all start as null. SearchBigInts is left unset because
            // Search never reads it.
            ServiceObjects.WCFSearchParameter search = new ServiceObjects.WCFSearchParameter();
            search.SearchInts = new Int32?[] { clientID, null, null, null, null };
            search.SearchStrings = new string[3];

            // The new controller instance still shares the static repository, so this gives the
            // same result as calling Search on the current instance.
            return new LegacyQCSampleDataController().Search(search);
        }
    }
}
