/*
 * Wraps the generic Repository base for asset details, keyed on AssetDetailID, adding all rows,
 * lookup by key, a wide field search and a lookup by field values. Each method is one forwarding
 * call with the arguments unchanged.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AssetDetailRepository : Repository<AssetDetail>
    {
        public AssetDetailRepository(string databaseName) : base(databaseName, "AssetDetailID")
        {
        }

        public List<AssetDetail> GetAllFromAssetDetail()
        {
            return GetAll();
        }

        public AssetDetail GetAssetDetailByAssetDetailID(int assetDetailID)
        {
            return GetOne(assetDetailID);
        }

        /// <summary>
        /// assetDetailProcessID, assetDetailDefectTypeID, reportNrValue, jobNrValue, includeStandardBoolean, poNrValue, poNrItemValue, reportNrOp, heatNrValue, heatNrItemValue, heatNrItemNoValue, locationValue, lengthMMValue, wallThicknessMMValue, repairDepthMMOp, operatoerID, repairDepthMMValue, widthMMOp, heightMMOp, hBOp, lastUpdatedOnOp, lastUpdatedByOp, lengthMMOp, wallThicknessMMOp, locationMachineValue name no column of AssetDetail, so they filter nothing.
        /// </summary>
        public List<AssetDetail> GetAssetDetailSearch(int? assetDetailProcessID, int? assetDetailDefectTypeID, string reportNrValue, string jobNrValue, bool? includeStandardBoolean, string poNrValue, string poNrItemValue, int? reportNrOp, string heatNrValue, string heatNrItemValue, string heatNrItemNoValue, string locationValue, string lengthMMValue, string wallThicknessMMValue, int? repairDepthMMOp, short? operatoerID, string repairDepthMMValue, int? widthMMOp, int? heightMMOp, int? hBOp, int? lastUpdatedOnOp, int? lastUpdatedByOp, int? lengthMMOp, int? wallThicknessMMOp, string locationMachineValue)
        {
            // The twenty-five parameters become same-named properties of one anonymous object;
            // their C# types, such as short for operatoerID and bool for includeStandardBoolean,
            // are kept, so changing a parameter type changes what Search sees.
            return Search(new { assetDetailProcessID, assetDetailDefectTypeID, reportNrValue, jobNrValue, includeStandardBoolean, poNrValue, poNrItemValue, reportNrOp, heatNrValue, heatNrItemValue, heatNrItemNoValue, locationValue, lengthMMValue, wallThicknessMMValue, repairDepthMMOp, operatoerID, repairDepthMMValue, widthMMOp, heightMMOp, hBOp, lastUpdatedOnOp, lastUpdatedByOp, lengthMMOp, wallThicknessMMOp, locationMachineValue });
        }

        public List<AssetDetail> GetManyAssetDetailByFieldIDs(string xmlFields, string searchField)
        {
            // Argument order here is xmlFields then searchField, the same order the method
            // receives them; swapping them would still compile since both are strings.
            return GetManyByField(xmlFields, searchField);
        }
    }
}
