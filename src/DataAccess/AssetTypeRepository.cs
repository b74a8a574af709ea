/*
 * Exposes AssetType records through the generic repository, with AssetTypeID as the key column:
 * the fetch-all and fetch-by-id calls forward to the base, and the search packs its arguments into
 * one object for Search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AssetTypeRepository : Repository<AssetType>
    {
        public AssetTypeRepository(string databaseName) : base(databaseName, "AssetTypeID")
        {
        }

        public List<AssetType> GetAllFromAssetType()
        {
            return GetAll();
        }

        public AssetType GetAssetTypeByAssetTypeID(int assetTypeID)
        {
            return GetOne(assetTypeID);
        }

        /// <summary>
        /// machineID, assetTypeNameValue, assetTypeName, affinityID, includeStandardBoolean, operatoerID, operatoerValue name no column of AssetType, so they filter nothing.
        /// </summary>
        public List<AssetType> GetAssetTypeSearch(int? machineID, string assetTypeNameValue, int? assetTypeName, short? affinityID, bool? includeStandardBoolean, int? assetTypeID, int? operatoerID, string operatoerValue)
        {
            // Of the eight arguments, only assetTypeID is absent from the list above, so it is the
            // one value that can narrow the rows returned.
            return Search(new { machineID, assetTypeNameValue, assetTypeName, affinityID, includeStandardBoolean, assetTypeID, operatoerID, operatoerValue });
        }
    }
}
