using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This class performs lower order data operations for the entity StorageItemList.
    /// </summary>
    public class StorageItemListDataController : IDALDataController<StorageItemList>
    {

        /// <summary>
        /// The default StorageItemListRepository
        /// </summary>
        static StorageItemListRepository repository;
        /// <summary>
        /// Runs once per AppDomain, so all instances share this repository.
        /// </summary>
        static StorageItemListDataController()
        {
            // Same repository argument as the other controllers in this layer.
            repository = new StorageItemListRepository("Oblavan");
        }


        /// <summary>
        /// Gets a list of StorageItemLists.
        /// </summary>
        public List<StorageItemList> GetStorageItemList(WCFSearchParameter domainObject)
        {
            // Bundle layout: SearchStrings[0..2], SearchBigInts[0..1] and SearchInts[0..2]. Each
            // array must be at least that long or indexing throws.
            string StorageTankNumber = domainObject.SearchStrings[0];
            string Location = domainObject.SearchStrings[1];
            string DescriptionNotes = domainObject.SearchStrings[2];
            // The reference and the customer code come from the 64-bit array, unlike the other
            // ids, which come from SearchInts.
            long? StorageReference = domainObject.SearchBigInts[0];
            long? CustomerCode = domainObject.SearchBigInts[1];
            int? StorageItemID = domainObject.SearchInts[0];
            int? LocationID = domainObject.SearchInts[1];
            int? StorageMaterialTypeID = domainObject.SearchInts[2];

            // The repository takes these values in a different order from the one they are read
            // in, so match them by name, not by position.
            return repository.GetStorageItemList(StorageReference, StorageItemID, LocationID, StorageMaterialTypeID, StorageTankNumber, Location, DescriptionNotes, CustomerCode);
        }		

        /// <summary>
        /// Gets a list of StorageItemLists for the report.
        /// </summary>
        public List<StorageItemList> GetStorageItemListReport(WCFSearchParameter domainObject)
        {
            // Report bundle layout: SearchStrings needs 9 entries, SearchBigInts 2, SearchInts 4
            // and SearchObjects 2.
            string IMSCode = domainObject.SearchStrings[0];
            // The reference range comes in twice: as text here and as numbers in SearchBigInts[0]
            // and [1]. Both forms are passed to the repository.
            string StorageReferenceFrom = domainObject.SearchStrings[1];
            string StorageReferenceTo = domainObject.SearchStrings[2];
            string StorageReference = domainObject.SearchStrings[3];
            string CustomerCode = domainObject.SearchStrings[4];
            // Here the material type id arrives as text, unlike the int used by the other
            // searches.
            string StorageMaterialTypeID = domainObject.SearchStrings[5];
            string LocationSearchOp = domainObject.SearchStrings[6];
            string CustomerName = domainObject.SearchStrings[7];
            string CustomerCodeFree = domainObject.SearchStrings[8];
            long? StorageReferenceFromSearch = domainObject.SearchBigInts[0];
            long? StorageReferenceToSearch = domainObject.SearchBigInts[1];
            int? IMSJobID = domainObject.SearchInts[0];
            int? LocationID = domainObject.SearchInts[1];
            int? MovementStatusID = domainObject.SearchInts[2];
            int? OTCCustomerID = domainObject.SearchInts[3];
            // SearchObjects must really be an object[]. Each entry must be null or a boxed bool,
            // or the casts throw.
            bool? QuantityRemainingSearch = (bool?)domainObject.SearchObjects[0];
            bool? ReturnSearch = (bool?)domainObject.SearchObjects[1];

            // Seventeen arguments that are order-sensitive. Several strings sit next to each
            // other, so a swap compiles without error.
            return repository.GetStorageItemListReport(StorageReferenceFromSearch, IMSJobID, LocationID, MovementStatusID, IMSCode, StorageReferenceFrom, StorageReferenceTo, StorageReferenceToSearch, StorageReference, CustomerCode, QuantityRemainingSearch, OTCCustomerID, StorageMaterialTypeID, LocationSearchOp, ReturnSearch, CustomerName, CustomerCodeFree);
        }		

		/// <summary>
		/// Gets all StorageItemLists.
		/// </summary>
		/// <returns>
		/// Returns a List of all StorageItemLists.
		/// </returns>
		public List<StorageItemList> GetAll()
		{
			throw new NotImplementedException();
		}
		/// <summary>
		/// Gets a StorageItemList by StorageItemList id.
		/// </summary>
		/// <param name="id">The StorageItemList's id.</param>
		/// <returns>
		/// Returns a StorageItemList based on a StorageItemList id.
		/// </returns>
		public StorageItemList GetOne(int iD)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets many StorageItemLists by a list of StorageItemList ids.
		/// </summary>
		/// <param name="id">The StorageItemList' ids.</param>
		/// <returns>
		/// Returns a List of StorageItemLists based on a list of StorageItemList ids.
		/// </returns>
		public List<StorageItemList> GetMany(List<int> iD)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Inserts a StorageItemList.
		/// </summary>
		/// <param name="domainObject">The StorageItemList to be inserted.</param>
		public StorageItemList InsertOne(StorageItemList domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Bulk inserts multiple StorageItemLists.
		/// </summary>
		/// <param name="domainObject">The StorageItemLists to be inserted.</param>
		public List<StorageItemList> InsertMany(List<StorageItemList> domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Updates a StorageItemList.
		/// </summary>
		/// <param name="domainObject">The StorageItemList to be updated.</param>
		public void UpdateOne(StorageItemList domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Bulk updates a StorageItemList.
		/// </summary>
		/// <param name="domainObject">The StorageItemList to be updated.</param>
		public void UpdateMany(List<StorageItemList> domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Deletes a StorageItemList.
		/// </summary>
		/// <param name="domainObject">The StorageItemList to be deleted.</param>
		public void DeleteOne(StorageItemList domainObject)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Bulk detes multiple StorageItemLists.
		/// </summary>
		/// <param name="domainObject">The StorageItemLists to be deleted.</param>
		public void DeleteMany(List<StorageItemList> domainObject)
		{
			throw new NotImplementedException();
		}
    }//end class
}//end namespace
