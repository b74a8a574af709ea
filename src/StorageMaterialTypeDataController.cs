using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This class performs lower order data operations for the entity StorageMaterialType.
    /// </summary>
    public class StorageMaterialTypeDataController : IDALDataController<StorageMaterialType>
    {

        /// <summary>
        /// The default StorageMaterialTypeRepository
        /// </summary>
        static StorageMaterialTypeRepository repository;
        /// <summary>
        /// Runs once per AppDomain, so all instances share this repository.
        /// </summary>
        static StorageMaterialTypeDataController()
        {
            // Same repository argument as the other controllers in this layer.
            repository = new StorageMaterialTypeRepository("Oblavan");
        }


		/// <summary>
		/// Gets a StorageMaterialType by StorageMaterialType id.
		/// </summary>
		/// <param name="id">The StorageMaterialType's id.</param>
		/// <exception cref="DataControllerException">
		/// Thrown when the StorageMaterialType is not loaded, based on the aforementioned conditions.
		/// </exception>
		/// <returns>
		/// Returns a StorageMaterialType based on a StorageMaterialType id.
		/// </returns>
		public StorageMaterialType GetOne(int iD)
		{
			// No id check here, so zero and negative ids reach the repository.
			return repository.GetStorageMaterialTypeByStorageMaterialTypeID(iD);
		}

		/// <summary>
		/// Gets many StorageMaterialTypes by a list of StorageMaterialType ids.
		/// </summary>
		/// <param name="id">The StorageMaterialType' ids.</param>
		/// <exception cref="DataControllerException">
		/// Thrown when the ids are not passed, based on the aforementioned conditions.
		/// </exception>
		/// <returns>
		/// Returns a List of StorageMaterialTypes based on a list of StorageMaterialType ids.
		/// </returns>
		public List<StorageMaterialType> GetMany(List<int> iD)
		{
			// Only null is rejected. An empty list returns an empty list.
			if (iD == null) { throw new Exception("You must supply an id for StorageMaterialType.GetMany."); }

			List<StorageMaterialType> outStorageMaterialTypes = new List<StorageMaterialType>();

			// One lookup per id in input order. Duplicates are repeated in the result.
			foreach (int id in iD)
			{
				outStorageMaterialTypes.Add(repository.GetStorageMaterialTypeByStorageMaterialTypeID(id));
			}
			return outStorageMaterialTypes;
		}

		/// <summary>
		/// Gets all StorageMaterialTypes.
		/// </summary>
		/// <returns>
		/// Returns a List of all StorageMaterialTypes.
		/// </returns>
		public List<StorageMaterialType> GetAll()
		{
			return repository.GetAllFromStorageMaterialType();
		}

		/// <summary>
		/// Inserts a StorageMaterialType.
		/// </summary>
		/// <param name="domainObject">The StorageMaterialType to be inserted.</param>
		public StorageMaterialType InsertOne(StorageMaterialType domainObject)
		{
			// The same instance is returned, so any values set during Add come back to the caller.
			repository.Add(domainObject);

			return domainObject;
		}

		/// <summary>
		/// Bulk inserts multiple StorageMaterialTypes.
		/// </summary>
		/// <param name="domainObject">The StorageMaterialTypes to be inserted.</param>
		public List<StorageMaterialType> InsertMany(List<StorageMaterialType> domainObject)
		{
			var outList = new List<StorageMaterialType>();

			// Each item is added on its own. A failure leaves the earlier ones added.
			foreach (var StorageMaterialType in domainObject)
			{
				repository.Add(StorageMaterialType);
				outList.Add(StorageMaterialType);
			}

			return outList;
		}

		/// <summary>
		/// Updates a StorageMaterialType.
		/// </summary>
		/// <param name="domainObject">The StorageMaterialType to be updated.</param>
		public void UpdateOne(StorageMaterialType domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>
		/// Bulk updates a StorageMaterialType.
		/// </summary>
		/// <param name="domainObject">The StorageMaterialType to be updated.</param>
		public void UpdateMany(List<StorageMaterialType> domainObject)
		{
			// Each item is saved on its own. A failure stops the loop after the earlier saves.
			foreach (var StorageMaterialType in domainObject)
			{
				repository.Save(StorageMaterialType);
			}
		}

		/// <summary>
		/// Deletes a StorageMaterialType.
		/// </summary>
		/// <param name="domainObject">The StorageMaterialType to be deleted.</param>
		public void DeleteOne(StorageMaterialType domainObject)
		{
			repository.Remove(domainObject.StorageMaterialTypeID);
		}

		/// <summary>
		/// Bulk detes multiple StorageMaterialTypes.
		/// </summary>
		/// <param name="domainObject">The StorageMaterialTypes to be deleted.</param>
		public void DeleteMany(List<StorageMaterialType> domainObject)
		{
			// Only the id is used for each delete, and they run one by one.
			foreach (var StorageMaterialType in domainObject)
			{
				repository.Remove(StorageMaterialType.StorageMaterialTypeID);
			}
		}

        /// <summary>
		/// Searches for a list of StorageMaterialTypes by StorageMaterialType parameter.
		/// </summary>
		/// <returns>
		/// Returns a List of StorageMaterialTypes that meet the search criteria.
		/// </returns>
        public List<StorageMaterialType> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects must be an object[] whose first entry is null or a boxed bool.
            bool? isObsolete = (bool?)domainObject.SearchObjects[0];
            // SearchInts needs at least 6 entries and SearchStrings at least 2.
            int? storageYearID = domainObject.SearchInts[0];
            int? divisionID = domainObject.SearchInts[1];
            int? storageLocationID = domainObject.SearchInts[2];
            int? costCentreID = domainObject.SearchInts[3];
            int? cRMInUseID = domainObject.SearchInts[4];
            int? containerTypeID = domainObject.SearchInts[5];
            string materialTypeDescription = domainObject.SearchStrings[0];
            string materialTypeDescriptionOp = domainObject.SearchStrings[1];

            // StringOp pairs SearchInts[2] with SearchStrings[0]. The separate operator string
            // from SearchStrings[1] goes in last, so moving either index changes the query.
            return repository.GetStorageMaterialTypeSearch(isObsolete,storageYearID,divisionID,SearchHelper.StringOp(storageLocationID, materialTypeDescription),costCentreID,cRMInUseID,containerTypeID,materialTypeDescriptionOp);
        }
    }//end class
}//end namespace
