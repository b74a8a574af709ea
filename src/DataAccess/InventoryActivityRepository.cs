/*
 * Gives typed access to InventoryActivity records through the generic Repository base, keyed on
 * "InventoryActivityID". Reads, a parameter search and XML processing each forward their arguments
 * unchanged to one inherited call, with no state held here.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InventoryActivityRepository : Repository<InventoryActivity>
    {
        /// <summary>
        /// The key column name is handed to the base as a plain, unchecked string.
        /// </summary>
        public InventoryActivityRepository(string databaseName) : base(databaseName, "InventoryActivityID")
        {
        }

        public List<InventoryActivity> GetAllFromInventoryActivity()
        {
            return GetAll();
        }

        public InventoryActivity GetInventoryActivityByInventoryActivityID(int inventoryActivityID)
        {
            // The int id is forwarded to GetOne as is.
            return GetOne(inventoryActivityID);
        }

        public List<InventoryActivity> GetInventoryActivitySearch(int? inventoryActivityID, DateTime? transactionON, string transactionBy, string type, decimal? cost, decimal? quantity, string comment, string pONumber, DateTime? receivedOn, string receivedBy, string invoiceNumber, int? inventoryID, bool? active, int? orderID, int? createdByOp, int? lastUpdatedByOp, string actionRequired)
        {
            // Search receives 17 members named after the parameters, including the mixed-case
            // transactionON and pONumber exactly as spelled. Unset arguments are sent as null.
            return Search(new { inventoryActivityID, transactionON, transactionBy, type, cost, quantity, comment, pONumber, receivedOn, receivedBy, invoiceNumber, inventoryID, active, orderID, createdByOp, lastUpdatedByOp, actionRequired });
        }

        public List<InventoryActivity> ProcessManyInventoryActivityXML(string xml)
        {
            // The XML text goes to ProcessXML without parsing or validation here.
            return ProcessXML(xml);
        }
    }
}
