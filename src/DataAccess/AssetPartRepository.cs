/*
 * Wraps the generic Repository base for asset parts, keyed on AssetPartID, with all rows, lookup
 * by key, a field search and removal by asset ID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AssetPartRepository : Repository<AssetPart>
    {
        public AssetPartRepository(string databaseName) : base(databaseName, "AssetPartID")
        {
        }

        public List<AssetPart> GetAllFromAssetPart()
        {
            return GetAll();
        }

        public AssetPart GetAssetPartByAssetPartID(int assetPartID)
        {
            return GetOne(assetPartID);
        }

        /// <summary>
        /// operatoerID, assetPartNoOp, descriptionOp, positionValue, gaugeLengthMin, positionOp, gaugeLengthMax, widthMMOp, includeBoolean1, assetPartNoValue, operatoerID1, operatoerID2, widthMMValue, includeBoolean2, heightMMValue, lengthMMValue, conditionOp, assetPartIDMinMax, diameterMMValue name no column of AssetPart, so they filter nothing.
        /// </summary>
        public List<AssetPart> GetAssetPartSearch(int? operatoerID, int? assetPartNoOp, int? descriptionOp, string positionValue, decimal? gaugeLengthMin, int? positionOp, decimal? gaugeLengthMax, int? widthMMOp, bool? includeBoolean1, string assetPartNoValue, short? operatoerID1, short? operatoerID2, string widthMMValue, bool? includeBoolean2, string heightMMValue, string lengthMMValue, int? conditionOp, int? assetPartIDMinMax, string diameterMMValue)
        {
            // gaugeLengthMin and gaugeLengthMax are decimals and operatoerID1 and operatoerID2
            // shorts, while operatoerID is an int; the anonymous object carries each with its own
            // type under its parameter name.
            return Search(new { operatoerID, assetPartNoOp, descriptionOp, positionValue, gaugeLengthMin, positionOp, gaugeLengthMax, widthMMOp, includeBoolean1, assetPartNoValue, operatoerID1, operatoerID2, widthMMValue, includeBoolean2, heightMMValue, lengthMMValue, conditionOp, assetPartIDMinMax, diameterMMValue });
        }

        public void RemoveByAssetID(int assetID)
        {
            // The condition is an anonymous object with the single property assetID; AssetPart's
            // key column is not passed.
            RemoveWhere(new { assetID });
        }
    }
}
