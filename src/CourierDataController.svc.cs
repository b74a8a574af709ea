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
    public class CourierDataController : IDALDataController<Courier>
    {
        #region Variables
        //Database containing stored procedures.
        private static CourierRepository repository;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        static CourierDataController()
        {
            // Shared static repository, built once for all CourierDataController calls.
            repository = new CourierRepository("Oblavan");
        }
        #endregion

        #region Methods

        #region GetOne
        /// <summary>
        /// Gets a single item from the repository by key.
        /// </summary>
        /// <param name="iD"> the id of the item to retrieve</param>
        /// <returns>the item</returns>
        public Courier GetOne(int iD)
        {
            return repository.GetCourierByCourierID(iD);
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Gets a List of items from the repository.
        /// </summary>
        /// <param name="iD">A list of ids to retrieve</param>
        /// <returns> A List of items.</returns>
        public List<Courier> GetMany(List<int> iD)
        {
            // Null throws; an empty list returns an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Courier.GetMany.");
            }
            else
            {
                var result = new List<Courier>();

                // Results follow input order, one per id, duplicates included.
                foreach (var id in iD)
                {
                    result.Add(repository.GetCourierByCourierID(id));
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
        public List<Courier> GetAll()
        {
            return repository.GetAllFromCourier();
        }
        #endregion
        #region Insert
        /// <summary>
        /// Adds a single element to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public Courier InsertOne(Courier domainObject)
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
        public List<Courier> InsertMany(List<Courier> domainObject)
        {
            var result = new List<Courier>();

            // Adds are not grouped; a failure part way leaves the earlier couriers added.
            foreach (Courier element in domainObject)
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
        public void UpdateOne(Courier domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region Update Many
        /// <summary>
        /// Save Many elements to the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void UpdateMany(List<Courier> domainObject)
        {
            foreach (Courier element in domainObject)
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
        public void DeleteOne(Courier domainObject)
        {
            // Deletes by CourierID alone.
            repository.Remove(domainObject.CourierID);
        }
        #endregion
        #region Delete Many
        /// <summary>
        /// Remove Many elements from the repository
        /// </summary>
        /// <param name="domainObject"> the object data</param>
        public void DeleteMany(List<Courier> domainObject)
        {
            foreach (Courier element in domainObject)
            {
                repository.Remove(element.CourierID);
            }
        }
        #endregion
        #region Search
        public List<Courier> Search(WCFSearchParameter domainObject)
        {
            #region Get Objects
            // SearchObjects slot 0 carries the disabled flag; a missing array or entry throws.
            var wcfDisabled = (Boolean?)domainObject.SearchObjects[0];
            #endregion
            #region Get Ints
            // SearchInts needs four slots in this order; slot 1 is the match operator for the
            // courier name.
            var courierID = domainObject.SearchInts[0];
            var desc = domainObject.SearchInts[1];
            var text = domainObject.SearchInts[2];
            var brand = domainObject.SearchInts[3];
            #endregion
            #region Get Strings
            var courier = domainObject.SearchStrings[0];
            var contact = domainObject.SearchStrings[1];
            var address1 = domainObject.SearchStrings[2];
            #endregion

            // Only the courier name goes through StringOp; contact and address1 are passed as
            // given.
            var result = repository.GetCourierSearch(
                        wcfDisabled: wcfDisabled,
                        courierID: courierID,
                        courier:  SearchHelper.StringOp(desc, courier),
                        description: text,
                        brandAffixed: brand,
                        contact:contact,
                        address1:address1
                        );

            return result;
        }
        #endregion

        #endregion
    }
}
