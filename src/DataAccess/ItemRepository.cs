using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ItemRepository : Repository<Item>
    {
        public ItemRepository(string databaseName) : base(databaseName, "ItemID")
        {
        }

        public List<Item> GetAllFromItem()
        {
            return GetAll();
        }

        public Item GetItemByItemID(int itemID)
        {
            return GetOne(itemID);
        }

        /// <summary>
        /// sItemCode, sDescription, bActive, sManufacturer, sDefaultStorageLocation, sBarcode, dDefaultCost, iItemID, iDefaultCurrencyID, iDefaultQuantity, sBelongsTo, iDefaultVendorID, iDefaultUnitID, iThresholdMinQty, sRecordID, bEnableInventory, iThresholdMaxQty, iLocationID, sCreatedBy, sLastUpdatedBy, iDivisionID, iFlags, iManufacturerOp, iDefaultStorageLocationOp, sActionRequired name no column of Item, so they filter nothing.
        /// </summary>
        public List<Item> GetItemSearch(string sItemCode, string sDescription, bool? bActive, string sManufacturer, string sDefaultStorageLocation, string sBarcode, decimal? dDefaultCost, int? iItemID, int? iDefaultCurrencyID, int? iDefaultQuantity, string sBelongsTo, int? iDefaultVendorID, int? iDefaultUnitID, int? iThresholdMinQty, string sRecordID, bool? bEnableInventory, int? iThresholdMaxQty, short? iLocationID, string sCreatedBy, string sLastUpdatedBy, int? iDivisionID, int? iFlags, int? iManufacturerOp, int? iDefaultStorageLocationOp, string sActionRequired)
        {
            return Search(new { sItemCode, sDescription, bActive, sManufacturer, sDefaultStorageLocation, sBarcode, dDefaultCost, iItemID, iDefaultCurrencyID, iDefaultQuantity, sBelongsTo, iDefaultVendorID, iDefaultUnitID, iThresholdMinQty, sRecordID, bEnableInventory, iThresholdMaxQty, iLocationID, sCreatedBy, sLastUpdatedBy, iDivisionID, iFlags, iManufacturerOp, iDefaultStorageLocationOp, sActionRequired });
        }

        public List<Item> ProcessManyItemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
