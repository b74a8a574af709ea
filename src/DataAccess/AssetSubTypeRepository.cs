using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AssetSubTypeRepository : Repository<AssetSubType>
    {
        public AssetSubTypeRepository(string databaseName) : base(databaseName, "AssetSubTypeID")
        {
        }

        public List<AssetSubType> GetAllFromAssetSubType()
        {
            return GetAll();
        }

        public AssetSubType GetAssetSubTypeByAssetSubTypeID(int assetSubTypeID)
        {
            return GetOne(assetSubTypeID);
        }

        /// <summary>
        /// machineID, includeStandardBoolean, assetGroupLimitID, operatoerID, operatoerValue name no column of AssetSubType, so they filter nothing.
        /// The name text filters AssetSubTypeName; the int slot of that name does only when no text is
        /// given.
        /// </summary>
        public List<AssetSubType> GetAssetSubTypeSearch(int? machineID, string assetSubTypeNameValue, int? assetSubTypeName, bool? includeStandardBoolean, int? assetGroupLimitID, int? assetTypeID, int? operatoerID, string operatoerValue)
        {
            return Search(new { machineID, AssetSubTypeName = assetSubTypeNameValue ?? (object)assetSubTypeName, includeStandardBoolean, assetGroupLimitID, assetTypeID, operatoerID, operatoerValue });
        }

        public List<AssetSubType> ProcessManyAssetSubTypeXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
