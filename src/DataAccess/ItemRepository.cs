/*
 * Data access for item rows keyed by ItemID, with every method forwarding to a single Repository
 * call. The search packs its parameters into an anonymous object, and ProcessManyItemXML hands an
 * XML document to ProcessXML and returns the list it gives back.
 */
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

        public List<Item> GetItemSearch(string itemCode, string description, bool? active, string manufacturer, string defaultStorageLocation, string barcode, decimal? defaultCost, int? itemID, int? defaultCurrencyID, int? defaultQuantity, string sBelongsTo, int? defaultVendorID, int? defaultUnitID, int? thresholdMinQty, string recordID, bool? enableInventory, int? thresholdMaxQty, short? locationID, string createdBy, string lastUpdatedBy, int? divisionID, int? flags, int? defaultStorageItemID, int? manufacturerOp, int? defaultStorageLocationOp, string actionRequired)
        {
            // sBelongsTo is the only parameter that is renamed: it goes in as BelongsTo, and every
            // other member keeps its parameter name. locationID is a short here, while the other
            // IDs are ints.
            return Search(new { itemCode, description, active, manufacturer, defaultStorageLocation, barcode, defaultCost, itemID, defaultCurrencyID, defaultQuantity, BelongsTo = sBelongsTo, defaultVendorID, defaultUnitID, thresholdMinQty, recordID, enableInventory, thresholdMaxQty, locationID, createdBy, lastUpdatedBy, divisionID, flags, defaultStorageItemID, manufacturerOp, defaultStorageLocationOp, actionRequired });
        }

        public List<Item> ProcessManyItemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
