/*
 * Maps legacy QC sample results onto the data-controller contract, delegating every operation to
 * one static repository created once in the static constructor. Batch methods loop over
 * single-item repository calls, and the client lookup goes straight to a repository method. Search
 * reads a client id from the big-int slot plus three int slots and two string slots of a
 * WCFSearchParameter.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LegacyQCSampleResultDataController : IDALDataController<LegacyQCSampleResult>  
    {
        static LegacyQCSampleResultRepository repository;

        static LegacyQCSampleResultDataController()
        {
            repository = new LegacyQCSampleResultRepository("Oblavan");
        }
        public LegacyQCSampleResult GetOne(int iD)
        {
            return repository.GetLegacyQCSampleResultByLegacyQCSampleResultID(iD);
        }

        /// <summary>
        /// Ids are fetched one call each, in input order. A null list throws, and an empty list
        /// returns an empty list.
        /// </summary>
        public List<LegacyQCSampleResult> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for LegacyQCSampleResult.GetMany.");
            }

            List<LegacyQCSampleResult> result = new List<LegacyQCSampleResult>();
            foreach (int id in iD)
            {

                result.Add(repository.GetLegacyQCSampleResultByLegacyQCSampleResultID(id));
            }
            return result;
        }
        public List<LegacyQCSampleResult> GetAll()
        {
            return repository.GetAllFromLegacyQCSampleResult();
        }

        public LegacyQCSampleResult InsertOne(LegacyQCSampleResult domainObject)
        {
            repository.Add(domainObject);
            return domainObject;

        }

        /// <summary>
        /// Adds the items in list order and returns a new list of the same references. An exception
        /// from Add stops the loop after the earlier Add calls.
        /// </summary>
        public List<LegacyQCSampleResult> InsertMany(List<LegacyQCSampleResult> domainObject)
        {
            List<LegacyQCSampleResult> result = new List<LegacyQCSampleResult>();
            foreach (LegacyQCSampleResult legacyQCSampleResult in domainObject)
            {
                repository.Add(legacyQCSampleResult);
                result.Add(legacyQCSampleResult);

            }
            return result;
        }



        public void UpdateOne(LegacyQCSampleResult domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<LegacyQCSampleResult> domainObject)
        {
            foreach (LegacyQCSampleResult legacyQCSampleResult in domainObject)
                repository.Save(legacyQCSampleResult);

        }
        /// <summary>
        /// Removal uses only LegacyQCSampleResultID.
        /// </summary>
        public void DeleteOne(LegacyQCSampleResult domainObject)
        {
            repository.Remove(domainObject.LegacyQCSampleResultID);
        }
        public void DeleteMany(List<LegacyQCSampleResult> domainObject)
        {
            foreach (LegacyQCSampleResult legacyQCSampleResult in domainObject)
                repository.Remove(legacyQCSampleResult.LegacyQCSampleResultID);
        }
        /// <summary>
        /// Unlike the sample controller's client lookup, this calls a dedicated repository method
        /// rather than building a search parameter.
        /// </summary>
        public List<LegacyQCSampleResult> GetLegacyQCSampleResultByClientID(Int32 clientID)
        {
            return repository.GetLegacyQCSampleResultByClientID(clientID);
        }
        /// <summary>
        /// SearchBigInts[0], SearchInts[0] to [2] and SearchStrings[0] and [1] must exist.
        /// SearchInts[0] is combined with SearchStrings[0] through SearchHelper.StringOp, and
        /// SearchStrings[1] passes through as the standard code.
        /// </summary>
        public List<LegacyQCSampleResult> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            Int64? ClientIDSearch = domainObject.SearchBigInts[0];

            Int32? StandardCRMIDSearch = domainObject.SearchInts[0];
            Int32? TestNameSearch = domainObject.SearchInts[1];
            Int32? QCAuthorisedUserSearch = domainObject.SearchInts[2];

            String LegacyQCFormattedEntrySearch = domainObject.SearchStrings[0];
            String StandardCode =  domainObject.SearchStrings[1];
            return repository.GetLegacyQCSampleResultSearch(ClientIDSearch, SearchHelper.StringOp(StandardCRMIDSearch, LegacyQCFormattedEntrySearch), TestNameSearch, QCAuthorisedUserSearch, StandardCode);
        }
    }
}
