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
    public class SamplePrepTypeDataController : IDALDataController<SamplePrepType>
    {
        #region Variables
        //Database containing stored procedures.
        private static SamplePrepTypeRepository repository;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        static SamplePrepTypeDataController()
        {
            // The repository is static and created once per type, so every instance and every
            // request of this controller shares the one built here against "Oblavan".
            repository = new SamplePrepTypeRepository("Oblavan");
        }
        #endregion

        #region Methods

        #region GetOne
        /// <summary>
        /// Gets a single item from the repository.
        /// </summary>
        /// <param name="iD"> the id of the item to retrieve</param>
        /// <returns>the item</returns>
        public SamplePrepType GetOne(int iD)
        {
            return repository.GetSamplePrepTypeBySamplePrepTypeID(iD);
        }
        #endregion
        #region GetOneByLocationID
        /// <summary>
        /// Gets a single item from the repository by location id.
        /// </summary>
        /// <param name="iD"> the location id of the item to retrieve</param>
        /// <returns>the item</returns>
        public SamplePrepType GetOneByLocationID(int iD)
        {
            return repository.GetSamplePrepTypeByLocationID(iD);
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Gets a List of items from the repository.
        /// </summary>
        /// <param name="iD">A list of ids to retrieve</param>
        /// <returns> A List of items.</returns>
        public List<SamplePrepType> GetMany(List<int> iD)
        {
            // A null list throws, but an empty list is accepted and returns an empty result
            // without touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SamplePrep.GetMany.");
            }
            else
            {
                var result = new List<SamplePrepType>();

                // One repository call per id, in input order; duplicate ids give duplicate entries
                // and the result keeps the same length and order as the input.
                foreach (var id in iD)
                {
                    result.Add(repository.GetSamplePrepTypeBySamplePrepTypeID(id));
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
        public List<SamplePrepType> GetAll()
        {
            return repository.GetAllFromSamplePrepType();
        }
        #endregion
        #region Insert
        /// <summary>
        /// Adds a single element to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public SamplePrepType InsertOne(SamplePrepType domainObject)
        {
            // The same instance is returned, so any values the repository sets on it during Add
            // are what the caller gets back.
            repository.Add(domainObject);
            return domainObject;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Adds many elements to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public List<SamplePrepType> InsertMany(List<SamplePrepType> domainObject)
        {
            var result = new List<SamplePrepType>();

            // Each element is added on its own call; if one Add throws, the earlier ones stay
            // added and nothing is returned.
            foreach (SamplePrepType element in domainObject)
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
        public void UpdateOne(SamplePrepType domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region Update Many
        /// <summary>
        /// Save Many elements to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void UpdateMany(List<SamplePrepType> domainObject)
        {
            foreach (SamplePrepType element in domainObject)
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
        public void DeleteOne(SamplePrepType domainObject)
        {
            // Only the key is passed, so other fields of the object play no part in the delete.
            repository.Remove(domainObject.SamplePrepTypeID);
        }
        #endregion
        #region Delete Many
        /// <summary>
        /// Remove Many elements from the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void DeleteMany(List<SamplePrepType> domainObject)
        {
            foreach (SamplePrepType element in domainObject)
            {
                repository.Remove(element.SamplePrepTypeID);
            }
        }
        #endregion
        #region Search
        public List<SamplePrepType> Search(WCFSearchParameter domainObject)
        {
            #region Get Objects
            // SearchObjects must be an object array with at least one entry; if it is some other
            // type the cast gives null and indexing throws.
            var wcfDisabled = (Boolean?)domainObject.SearchObjects[0];
            #endregion
            #region Get Ints
            // The positions in SearchInts are fixed: the caller must fill all six slots in this
            // order or the criteria shift or the index throws.
            var samplePrepTypeID = domainObject.SearchInts[0];
            var departmentID = domainObject.SearchInts[1];
            var locationID = domainObject.SearchInts[2];
            // This slot holds the match operator for newDescription, not a value to filter on.
            var sT1 = domainObject.SearchInts[3];
            var desc = domainObject.SearchInts[4];
            var descType = domainObject.SearchInts[5];
            #endregion
            #region Get Strings
            var newDescription = domainObject.SearchStrings[0];
            var newObjectDescription = domainObject.SearchStrings[1];
            #endregion

            // Only newDescription goes through StringOp; newObjectDescription is passed unchanged.
            var result = repository.GetSamplePrepTypeSearch(
                        samplePrepTypeID: samplePrepTypeID,
                        departmentID: departmentID,
                        locationID: locationID,
                        newDescription: SearchHelper.StringOp(sT1, newDescription),
                        description: desc,
                        descriptionType: descType,
                        newObjectDescription: newObjectDescription,
                        wcfDisabled: wcfDisabled
                        );

            return result;
        }
        #endregion

        #endregion
    }
}
