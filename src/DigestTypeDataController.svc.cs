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
    public class DigestTypeDataController : IDALDataController<DigestType>
    {
        #region Variables
        //Database containing stored procedures.
        private static DigestTypeRepository repository;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        static DigestTypeDataController()
        {
            // Shared static repository, built once for all DigestTypeDataController calls.
            repository = new DigestTypeRepository("Oblavan");
        }
        #endregion

        #region Methods

        #region GetOne
        /// <summary>
        /// Gets a single item from the repository.
        /// </summary>
        /// <param name="iD"> the id of the item to retrieve</param>
        /// <returns>the item</returns>
        public DigestType GetOne(int iD)
        {
            return repository.GetDigestTypeByDigestTypeID(iD);
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Gets a List of items from the repository.
        /// </summary>
        /// <param name="iD">A list of ids to retrieve</param>
        /// <returns> A List of items.</returns>
        public List<DigestType> GetMany(List<int> iD)
        {
            // Null throws; an empty list returns an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for DigestType.GetMany.");
            }
            else
            {
                var result = new List<DigestType>();

                // Results follow input order, one per id, duplicates included.
                foreach (var id in iD)
                {
                    result.Add(repository.GetDigestTypeByDigestTypeID(id));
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
        public List<DigestType> GetAll()
        {
            return repository.GetAllFromDigestType();
        }
        #endregion
        #region Insert
        /// <summary>
        /// Adds a single element to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public DigestType InsertOne(DigestType domainObject)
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
        public List<DigestType> InsertMany(List<DigestType> domainObject)
        {
            var result = new List<DigestType>();

            // Adds run one at a time; a failure part way leaves earlier digest types added.
            foreach (DigestType element in domainObject)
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
        public void UpdateOne(DigestType domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region Update Many
        /// <summary>
        /// Save Many elements to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void UpdateMany(List<DigestType> domainObject)
        {
            foreach (DigestType element in domainObject)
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
        public void DeleteOne(DigestType domainObject)
        {
            // Deletes by DigestTypeID alone.
            repository.Remove(domainObject.DigestTypeID);
        }
        #endregion
        #region Delete Many
        /// <summary>
        /// Remove Many elements from the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void DeleteMany(List<DigestType> domainObject)
        {
            foreach (DigestType element in domainObject)
            {
                repository.Remove(element.DigestTypeID);
            }
        }
        #endregion
        #region Search
        public List<DigestType> Search(WCFSearchParameter domainObject)
        {
            #region Get Objects
            // SearchObjects slot 0 carries the disabled flag; a missing array or entry throws.
            var wcfDisabled = (Boolean?)domainObject.SearchObjects[0];
            #endregion
            #region Get Ints
            // SearchInts needs four slots in this order; slot 1 is the match operator for the
            // digest type name.
            var digestTypeID = domainObject.SearchInts[0];
            var desc = domainObject.SearchInts[1];
            var text = domainObject.SearchInts[2];
            var type = domainObject.SearchInts[3];
            #endregion
            #region Get Strings
            var digestType = domainObject.SearchStrings[0];
            var headerText = domainObject.SearchStrings[1];
            #endregion

            // Only the digest type name goes through StringOp; headerText is passed as given.
            var result = repository.GetDigestTypeSearch(
                        wcfDisabled: wcfDisabled,
                        digestTypeID: digestTypeID,
                        digestType:  SearchHelper.StringOp(desc, digestType),
                        description: text,
                        type: type,
                        headerText:headerText
                        );

            return result;
        }
        #endregion

        #endregion
    }
}
