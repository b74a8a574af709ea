/*
 * Reads, searches and batch-processes InventoryUnitDetails rows through the inherited
 * Repository<InventoryUnitDetails>. Each method forwards its arguments unchanged, and the base is
 * keyed by InventoryUnitDetailsID.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InventoryUnitDetailsRepository : Repository<InventoryUnitDetails>
    {
        public InventoryUnitDetailsRepository(string databaseName) : base(databaseName, "InventoryUnitDetailsID")
        {
        }

        public List<InventoryUnitDetails> GetAllFromInventoryUnitDetails()
        {
            return GetAll();
        }

        public InventoryUnitDetails GetInventoryUnitDetailsByInventoryUnitDetailsID(int inventoryUnitDetailsID)
        {
            return GetOne(inventoryUnitDetailsID);
        }

        public List<InventoryUnitDetails> GetInventoryUnitDetailsSearch(int? inventoryUnitDetailsID, DateTime? dateOpenedMin, DateTime? dateOpenedMax, string disposalMethod, bool? active, int? inventoryID, int? flags, int? lastUpdatedByOp, string actionRequired)
        {
            // dateOpenedMin and dateOpenedMax go in as two separate keys, and either one may be
            // null. Each key is named by its parameter.
            return Search(new { inventoryUnitDetailsID, dateOpenedMin, dateOpenedMax, disposalMethod, active, inventoryID, flags, lastUpdatedByOp, actionRequired });
        }

        public List<InventoryUnitDetails> ProcessManyInventoryUnitDetailsXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
