/*
 * Serves Asset records through a get, insert, update, delete and search contract, forwarding every
 * call to one AssetRepository that all instances share. Batch methods loop over their list and
 * make one repository call per item, so a batch is a series of separate calls. Search unpacks a
 * positional parameter object into named filters before it makes one repository search call.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetDataController : IDALDataController<Asset>
    {
        private static AssetRepository repository;
        /// <summary>
        /// The static constructor runs once, before the class is first used, so every instance
        /// shares one repository. If it throws, each later use of the class fails with
        /// TypeInitializationException.
        /// </summary>
        static AssetDataController()
        {
            repository = new AssetRepository("Oblavan");
        }

		public Asset GetOne(int ID) 
		{ 
			return repository.GetAssetByAssetID(ID); 
		}

		public List<Asset> GetMany(List<int> ID)    
		{
			// An empty list passes this check and yields an empty result. Duplicate ids give
			// duplicate entries, with one repository call each, in input order.
			if (ID == null)
            {
				throw new Exception("You must supply an id for Asset.GetMany.");
			}
			var list = new List<Asset>();
			foreach(int id in ID)
			{
				list.Add(repository.GetAssetByAssetID(id));
			}
			return list;
		}

		public List<Asset> GetAll()
		{
			return repository.GetAllFromAsset();
		}

		public Asset InsertOne(Asset domainObject)
		{
			// The caller gets back the same reference it passed in, after Add has run.
			repository.Add(domainObject);
			return domainObject;
		}

        public List<Asset> InsertMany(List<Asset> domainObject)
		{
			var list = new List<Asset>();
			foreach(Asset item in domainObject)
			{
				repository.Add(item);
				list.Add(item);
			}
			return list;
		}

		public void UpdateOne(Asset domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<Asset> domainObject)
		{
			foreach(Asset item in domainObject)
			{
				repository.Save(item);			
			}
		}

		public void DeleteOne(Asset domainObject)
		{
			repository.Remove(domainObject.AssetID);
		}

		public void DeleteMany(List<Asset> domainObject)
		{
			foreach(Asset item in domainObject)
			{
				repository.Remove(item.AssetID);
			}
		}

        public List<Asset> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
			// SearchInts must hold at least 11 entries and SearchStrings at least 4, read by
			// position, or the indexer throws.
			int? assetID = domainObject.SearchInts[0];
			int? storageCellID = domainObject.SearchInts[1];
			int? assetSubTypeID = domainObject.SearchInts[2];
			int? assetStatusID = domainObject.SearchInts[3];
			int? assetTypeLimit = domainObject.SearchInts[4];
			int? ownershipOp = domainObject.SearchInts[5];
			int? instanceNumberOp = domainObject.SearchInts[6];
			int? descriptionOp = domainObject.SearchInts[7];
			// The explicit cast narrows without a range check in an unchecked context, so 40000
			// would arrive as -25536.
			short? operatoerID = (domainObject.SearchInts[8] == null? null : (short)domainObject.SearchInts[8]);
			int? assetTypeID = domainObject.SearchInts[9];
			int? storageReferenceNoID = domainObject.SearchInts[10];

			string ownershipValue = domainObject.SearchStrings[0];
			string instanceNumberValue = domainObject.SearchStrings[1];
			string descriptionValue = domainObject.SearchStrings[2];
			string detailText = domainObject.SearchStrings[3];

		
            // Three string filters are each joined to their operator code by
            // SearchHelper.StringOp, and detailText is passed unchanged.
            return repository.GetAssetSearch(assetID, SearchHelper.StringOp(ownershipOp, ownershipValue), SearchHelper.StringOp(instanceNumberOp, instanceNumberValue), storageCellID, operatoerID, SearchHelper.StringOp(descriptionOp, descriptionValue), assetSubTypeID, assetStatusID, assetTypeLimit, assetTypeID, storageReferenceNoID, detailText
);
		}
		
		public List<Asset> GetManyAssetByFieldIDs(String xmlFields, String searchField)
	    {
			// Only xmlFields is checked. A null searchField goes on to the repository as given.
			if( String.IsNullOrEmpty(xmlFields))
				throw new Exception("You must supply an XML containing names for Asset" );

			return repository.GetManyAssetByFieldIDs(xmlFields, searchField);
		}
    }
}
