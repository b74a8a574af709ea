using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This class performs lower order data operations for the entity StorageMovement.
    /// </summary>
    public class StorageMovementDataController : IDALDataController<StorageMovement>
    {

        /// <summary>
        /// The default StorageMovementRepository
        /// </summary>
        static StorageMovementRepository repository;
        /// <summary>
        /// Runs once per AppDomain, so all instances share this repository.
        /// </summary>
        static StorageMovementDataController()
        {
            // Same repository argument as the other controllers in this layer.
            repository = new StorageMovementRepository("Oblavan");
        }


		/// <summary>
		/// Gets a StorageMovement by StorageMovement id.
		/// </summary>
		/// <param name="id">The StorageMovement's id.</param>
		/// <exception cref="DataControllerException">
		/// Thrown when the StorageMovement is not loaded, based on the aforementioned conditions.
		/// </exception>
		/// <returns>
		/// Returns a StorageMovement based on a StorageMovement id.
		/// </returns>
		public StorageMovement GetOne(int iD)
		{
			// No id check here, so zero and negative ids reach the repository.
			return repository.GetStorageMovementByStorageMovementID(iD);
		}

		/// <summary>
		/// Gets all StorageMovements.
		/// </summary>
		/// <returns>
		/// Returns a List of all StorageMovements.
		/// </returns>
		public List<StorageMovement> GetAll()
		{
			return repository.GetAllFromStorageMovement();
		}

		/// <summary>
		/// Inserts a StorageMovement.
		/// </summary>
		/// <param name="domainObject">The StorageMovement to be inserted.</param>
		public StorageMovement InsertOne(StorageMovement domainObject)
		{
			// The same instance is returned, so any values set during Add come back to the caller.
			repository.Add(domainObject);

			return domainObject;
		}

		/// <summary>
		/// Gets many StorageMovements by a list of StorageMovement ids.
		/// </summary>
		/// <param name="id">The StorageMovement' ids.</param>
		/// <exception cref="DataControllerException">
		/// Thrown when the ids are not passed, based on the aforementioned conditions.
		/// </exception>
		/// <returns>
		/// Returns a List of StorageMovements based on a list of StorageMovement ids.
		/// </returns>
		public List<StorageMovement> GetMany(List<int> iD)
		{
			// Only null is rejected. An empty list returns an empty list, and duplicates are
			// repeated.
			if (iD == null) { throw new Exception("You must supply an id for StorageMovement.GetMany."); }

			List<StorageMovement> outStorageMovements = new List<StorageMovement>();

			foreach (int id in iD)
			{
				outStorageMovements.Add(repository.GetStorageMovementByStorageMovementID(id));
			}
			return outStorageMovements;
		}

		/// <summary>
		/// Bulk inserts multiple StorageMovements.
		/// </summary>
		/// <param name="domainObject">The StorageMovements to be inserted.</param>
		public List<StorageMovement> InsertMany(List<StorageMovement> domainObject)
		{
			var outList = new List<StorageMovement>();

			// Each item is added on its own. A failure leaves the earlier ones added.
			foreach (var StorageMovement in domainObject)
			{
				repository.Add(StorageMovement);
				outList.Add(StorageMovement);
			}

			return outList;
		}

		/// <summary>
		/// Updates a StorageMovement.
		/// </summary>
		/// <param name="domainObject">The StorageMovement to be updated.</param>
		public void UpdateOne(StorageMovement domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>
		/// Bulk updates a StorageMovement.
		/// </summary>
		/// <param name="domainObject">The StorageMovement to be updated.</param>
		public void UpdateMany(List<StorageMovement> domainObject)
		{
			// Each item is saved on its own. A failure stops the loop after the earlier saves.
			foreach (var StorageMovement in domainObject)
			{
				repository.Save(StorageMovement);
			}
		}

		/// <summary>
		/// Deletes a StorageMovement.
		/// </summary>
		/// <param name="domainObject">The StorageMovement to be deleted.</param>
		public void DeleteOne(StorageMovement domainObject)
		{
			repository.Remove(domainObject.StorageMovementID);
		}

		/// <summary>
		/// Bulk detes multiple StorageMovements.
		/// </summary>
		/// <param name="domainObject">The StorageMovements to be deleted.</param>
		public void DeleteMany(List<StorageMovement> domainObject)
		{
			// Only the id is used for each delete, and they run one by one.
			foreach (var StorageMovement in domainObject)
			{
				repository.Remove(StorageMovement.StorageMovementID);
			}
		}

        /// <summary>
		/// Searches for a list of StorageMovements by StorageMovement parameter.
		/// </summary>
		/// <returns>
		/// Returns a List of StorageMovements that meet the search criteria.
		/// </returns>
        public List<StorageMovement> Search(WCFSearchParameter domainObject)
        {
            // The storage item id is read from the 64-bit array. SearchInts needs 3 entries and
            // SearchStrings 1.
            long? storageItemID = domainObject.SearchBigInts[0];
            int? storageMovementID = domainObject.SearchInts[0];
            int? quantity = domainObject.SearchInts[1];
            int? movementTypeID = domainObject.SearchInts[2];
            string movementNotes = domainObject.SearchStrings[0];

            // The argument order differs from the read order: the movement id comes first.
            return repository.GetStorageMovementSearch(storageMovementID, storageItemID,quantity,movementTypeID,movementNotes);
        }

        /// <summary>
        /// Ids of zero or below return without doing anything, and no error is raised.
        /// </summary>
        public void UpdateStorageMovementStatusIDByStorageItemID(Int32 iStorageItemID, Int32 statusID)
        {
            // Validation rules. These are coded manually, as opposed to automated, to allow for app specific details.
            if (iStorageItemID <= 0) { return; };
            // Set WCF Serach Param
            WCFSearchParameter searchParams = new WCFSearchParameter();
            // The statement text is built from two ints, so it holds only digits and an optional
            // minus sign. It sits in the third SearchObjects slot, with the first two left null.
            searchParams.SearchObjects = new object[] { null, null, "exec UpdateStorageMovementStatusIDByStorageItemID @storageItemID = " + iStorageItemID.ToString() + " , @statusID = " + statusID.ToString() };
            // A new controller is made on every call, instead of using the static repository.
            ILSqlDataController SQLcontroller = new ILSqlDataController();
            // A null transaction is passed, so the call is not part of any transaction held by the
            // caller.
            System.Data.Common.DbTransaction trans = null;

            // Execute the Update
            SQLcontroller.GenericSearch(searchParams, trans);
        }
    }//end class
}//end namespace
