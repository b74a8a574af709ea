using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// DataController for the Table
    /// </summary>
    public class DigestDataController : IDALDataController<Digest>
    {
        #region Variables
        //Database containing stored procedures.
        private static DigestRepository repository;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        static DigestDataController()
        {
            // Shared static repository, built once for all DigestDataController calls.
            repository = new DigestRepository("Oblavan");
        }
        #endregion
        #region Methods
        #region GetOneByDigestCode
        /// <summary>
        /// Gets a single item from the repository by key.
        /// </summary>
        /// <param name="digestCode"> the digest code of the item to retrieve</param>
        /// <returns>the item</returns>
        public Digest GetDigestByDigestCode(string digestCode)
        {
            // Only null is rejected here; an empty code is passed through to the repository.
            if (digestCode == null)
            {
                throw new Exception("You must supply an id for Digest.GetOne.");
            }
            return repository.GetDigestByDigestCode(digestCode);
        }
        #endregion
        #region GetManyByDigestCodes
        /// <summary>
        /// Gets a List of items from the repository.
        /// </summary>
        /// <param name="digestCodes">A list of digest codes to retrieve</param>
        /// <returns> A List of items.</returns>
        public List<Digest> GetMany(List<string> digestCodes)
        {
            // Null throws; an empty list returns an empty list. The codes in it are not checked
            // for null one by one.
            if (digestCodes == null)
            {
                throw new Exception("You must supply an digestCode for Digest.GetMany.");
            }
            else
            {
                var result = new List<Digest>();

                // Results follow input order, one per code, duplicates included.
                foreach (var digestCode in digestCodes)
                {
                    result.Add(repository.GetDigestByDigestCode(digestCode));
                }

                return result;
            }
        }
        #endregion
        #region GetAll
        /// <summary>
        /// Gets all items from the repository.
        /// </summary>
        /// <returns>A list of items with all of the data filled.</returns>
        public List<Digest> GetAll()
        {
            return repository.GetAllFromDigest();
        }
        #endregion
        #region Insert
        /// <summary>
        /// Adds a single element to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public Digest InsertOne(Digest domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Adds many elements to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public List<Digest> InsertMany(List<Digest> domainObject)
        {
            var result = new List<Digest>();

            foreach (Digest element in domainObject)
            {
                repository.Add(element);
                result.Add(element);
            }
            return result;
        }
        #endregion
        #region Update
        /// <summary>
        /// Save a single element to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void UpdateOne(Digest domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region Update Many
        /// <summary>
        /// Save Many elements to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void UpdateMany(List<Digest> domainObject)
        {
            foreach (Digest element in domainObject)
            {
                repository.Save(element);
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Remove a single element from the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void DeleteOne(Digest domainObject)
        {
            // A digest is keyed by both DigestCode and LocationID, so both must be set on the
            // object for the delete.
            repository.Remove(domainObject.DigestCode, domainObject.LocationID);
        }
        #endregion
        #region Delete Many
        /// <summary>
        /// Remove Many elements from the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void DeleteMany(List<Digest> domainObject)
        {
            foreach (Digest element in domainObject)
            {
                repository.Remove(element.DigestCode, element.LocationID);
            }
        }
        #endregion
        #region Search
        public List<Digest> Search(WCFSearchParameter domainObject)
        {
            #region Get Objects
            // SearchObjects slot 0 carries the disabled flag; a missing array or entry throws.
            var wcfDisabled = (Boolean?)domainObject.SearchObjects[0];
            #endregion
            #region Get Ints
            // SearchInts needs eight slots and SearchStrings four, in these orders.
            var locationID = domainObject.SearchInts[0];
            var desc = domainObject.SearchInts[1];
            var text = domainObject.SearchInts[2];
            var type = domainObject.SearchInts[3];
            var equation = domainObject.SearchInts[4];
            var weightUsed = domainObject.SearchInts[5];
            var onetooneComplete = domainObject.SearchInts[6];
            var hideFromEDD = domainObject.SearchInts[7];
            #endregion
            #region Get Strings
            var digestCode = domainObject.SearchStrings[0];
            var description = domainObject.SearchStrings[1];
            var headerText = domainObject.SearchStrings[2];
            var @operator = domainObject.SearchStrings[3];
            #endregion

            // Arguments are positional, so this order must match GetDigestSearch exactly. Slots 1,
            // 2 and 5 of SearchInts act as match operators for the code, description and header
            // text.
            var result = repository.GetDigestSearch(
                        wcfDisabled,
                        locationID,
                        SearchHelper.StringOp(desc, digestCode),
                        SearchHelper.StringOp(text, description),
                        type,
                        (short?)equation,
                        SearchHelper.StringOp(weightUsed, headerText),
                        onetooneComplete,
                        hideFromEDD,
                        @operator
                        );

            return result;
        }
        #endregion
        #region OBSOLETE
        /// <summary>
        /// The integer-key methods exist to satisfy IDALDataController and always throw, because
        /// digests are keyed by code.
        /// </summary>
        public Digest GetOne(int iD)
        {
            throw new NotSupportedException("Digests are retrieved by digest code; use GetDigestByDigestCode.");
        }

        public List<Digest> GetMany(List<int> iD)
        {
            throw new NotSupportedException("Digests are retrieved by digest code; use GetMany with a list of digest codes.");
        }
        #endregion
        #endregion
    }
}
