/*
 * Gives callers Asset-specific names over the shared generic repository: each method forwards
 * straight to one inherited base call, so fetching all assets, fetching one by id, searching and
 * fetching by fields all run through the base class with the key column set here.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AssetRepository : Repository<Asset>
    {
        /// <summary>
        /// AssetID is passed to the base as the key column name; it matches the asset id that
        /// GetAssetByAssetID hands to GetOne.
        /// </summary>
        public AssetRepository(string databaseName) : base(databaseName, "AssetID")
        {
        }

        public List<Asset> GetAllFromAsset()
        {
            return GetAll();
        }

        public Asset GetAssetByAssetID(int assetID)
        {
            return GetOne(assetID);
        }

        /// <summary>
        /// ownershipValue, instanceNumberValue, storageCellID, operatoerID, descriptionValue, assetSubTypeID, assetStatusID, assetTypeLimit, assetTypeID, storageReferenceNoID, detailText name no column of Asset, so they filter nothing.
        /// </summary>
        public List<Asset> GetAssetSearch(int? assetID, string ownershipValue, string instanceNumberValue, int? storageCellID, short? operatoerID, string descriptionValue, int? assetSubTypeID, int? assetStatusID, int? assetTypeLimit, int? assetTypeID, int? storageReferenceNoID, string detailText)
        {
            // Search gets one anonymous object, and its property names decide which column each
            // value is set against, so renaming a property changes what it filters.
            return Search(new { assetID, ownershipValue, instanceNumberValue, storageCellID, operatoerID, descriptionValue, assetSubTypeID, assetStatusID, assetTypeLimit, assetTypeID, storageReferenceNoID, detailText });
        }

        public List<Asset> GetManyAssetByFieldIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }
    }
}
