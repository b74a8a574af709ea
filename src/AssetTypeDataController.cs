/*
 * Serves AssetType records through a get, insert, update, delete and search contract, with each
 * call forwarded to one static AssetTypeRepository. Batch methods loop and make one repository
 * call per item. Search decodes one boolean, six integer codes and two strings by position into
 * repository search arguments.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetTypeDataController : IDALDataController<AssetType>
    {
        private static AssetTypeRepository repository;
        /// <summary>
        /// A single repository is created once, before first use, and shared by every instance.
        /// </summary>
        static AssetTypeDataController()
        {
            repository = new AssetTypeRepository("Oblavan");
        }

		public AssetType GetOne(int ID) 
		{ 
			return repository.GetAssetTypeByAssetTypeID(ID); 
		}

		public List<AssetType> GetMany(List<int> ID)    
		{
			// An empty list returns an empty list. Duplicate ids are fetched again and appear
			// twice.
			if (ID == null)
            {
				throw new Exception("You must supply an id for AssetType.GetMany.");
			}
			var list = new List<AssetType>();
			foreach(int id in ID)
			{
				list.Add(repository.GetAssetTypeByAssetTypeID(id));
			}
			return list;
		}

		public List<AssetType> GetAll()
		{
			return repository.GetAllFromAssetType();
		}

		public AssetType InsertOne(AssetType domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

        public List<AssetType> InsertMany(List<AssetType> domainObject)
		{
			var list = new List<AssetType>();
			foreach(AssetType item in domainObject)
			{
				repository.Add(item);
				list.Add(item);
			}
			return list;
		}

		public void UpdateOne(AssetType domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<AssetType> domainObject)
		{
			foreach(AssetType item in domainObject)
			{
				repository.Save(item);			
			}
		}

		/// <summary>
		/// Removal goes by AssetTypeID alone.
		/// </summary>
		public void DeleteOne(AssetType domainObject)
		{
			repository.Remove(domainObject.AssetTypeID);
		}

		public void DeleteMany(List<AssetType> domainObject)
		{
			foreach(AssetType item in domainObject)
			{
				repository.Remove(item.AssetTypeID);
			}
		}

        public List<AssetType> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
			bool? includeStandardBoolean = (bool?)domainObject.SearchObjects[0];
			int? machineID = domainObject.SearchInts[0];
			int? assetTypeName = domainObject.SearchInts[1];
			int? assetGroupLimitID = domainObject.SearchInts[2];
			// The cast runs only when a value is present. In an unchecked context, 70000 would
			// wrap to 4464.
			short? affinityID = (domainObject.SearchInts[3] == null? null : (short)domainObject.SearchInts[3]);
			int? assetTypeID = domainObject.SearchInts[4];
			int? operatoerID = domainObject.SearchInts[5];

			string assetTypeNameValue = domainObject.SearchStrings[0];
			string operatoerValue = domainObject.SearchStrings[1];

		
            // The type-name value is joined to its operator through SearchHelper.StringOp. The
            // other codes and operatoerValue go through unchanged, in GetAssetTypeSearch's
            // parameter order.
            return repository.GetAssetTypeSearch(machineID, SearchHelper.StringOp(assetGroupLimitID, assetTypeNameValue), assetTypeName, affinityID, includeStandardBoolean, assetTypeID, operatoerID, operatoerValue   
			);
		}
		
    }
}
