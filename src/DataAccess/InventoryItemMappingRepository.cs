/*
 * Reads InventoryItemMapping rows by handing each call straight to the inherited
 * Repository<InventoryItemMapping> members. The base is set up once, with the caller's database
 * name and InventoryItemMappingID as the key column name. No state is kept here apart from what
 * the base holds.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InventoryItemMappingRepository : Repository<InventoryItemMapping>
    {
        public InventoryItemMappingRepository(string databaseName) : base(databaseName, "InventoryItemMappingID")
        {
        }

        public List<InventoryItemMapping> GetAllFromInventoryItemMapping()
        {
            return GetAll();
        }

        public InventoryItemMapping GetInventoryItemMappingByInventoryItemMappingID(int inventoryItemMappingID)
        {
            return GetOne(inventoryItemMappingID);
        }

        /// <summary>
        /// inventoryID, timeServiceSegmentAssetUsed, assignedOperationID, reportID, partNoteID, timeServiceSegmentAttachment name no column of InventoryItemMapping, so they filter nothing.
        /// </summary>
        public List<InventoryItemMapping> GetInventoryItemMappingSearch(int? inventoryItemMappingID, int? inventoryID, string timeServiceSegmentAssetUsed, int? assignedOperationID, int? reportID, int? partNoteID, string timeServiceSegmentAttachment)
        {
            // The anonymous object's property names come from the parameter names, so those names,
            // not the argument positions, are the filter keys Search receives. Null values are put
            // in the object as they are.
            return Search(new { inventoryItemMappingID, inventoryID, timeServiceSegmentAssetUsed, assignedOperationID, reportID, partNoteID, timeServiceSegmentAttachment });
        }
    }
}
