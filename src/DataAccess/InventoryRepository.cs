/*
 * Gives the Inventory table's reads, search and XML batch processing as thin calls into the
 * inherited Repository<Inventory>. The base is bound at construction to a database name and the
 * InventoryID key.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InventoryRepository : Repository<Inventory>
    {
        public InventoryRepository(string databaseName) : base(databaseName, "InventoryID")
        {
        }

        public List<Inventory> GetAllFromInventory()
        {
            return GetAll();
        }

        public Inventory GetInventoryByInventoryID(int inventoryID)
        {
            return GetOne(inventoryID);
        }

        public List<Inventory> GetInventorySearch(string description, int? inventoryID, short? arg2, int? locationIDMax, string storageLocation, int? divisionIDMin, int? divisionIDMax, decimal? averageCost, string status, decimal? quantity, string partNumber, string lotNumber, string serialNumber, DateTime? expirationDate, bool? active, int? flagsMin, int? lastUpdatedByMin, int? storageItemIDMin, string actionRequired)
        {
            // arg2 reaches Search under the property name LocationIDMin, while every other value
            // keeps its own parameter name. Renaming the parameter leaves the key unchanged, but
            // renaming this property changes it.
            return Search(new { description, inventoryID, LocationIDMin = arg2, locationIDMax, storageLocation, divisionIDMin, divisionIDMax, averageCost, status, quantity, partNumber, lotNumber, serialNumber, expirationDate, active, flagsMin, lastUpdatedByMin, storageItemIDMin, actionRequired });
        }

        public List<Inventory> ProcessManyInventoryXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
