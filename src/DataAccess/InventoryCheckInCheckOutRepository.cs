/*
 * Gives typed access to InventoryCheckInCheckOut records through the generic Repository base,
 * keyed on "InventoryCheckInCheckOutID". It offers reads of all rows, a read by key and a
 * parameter search, each a single forwarded inherited call. It has no XML or multi-id method.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InventoryCheckInCheckOutRepository : Repository<InventoryCheckInCheckOut>
    {
        /// <summary>
        /// The key column literal goes to the base constructor without any check.
        /// </summary>
        public InventoryCheckInCheckOutRepository(string databaseName) : base(databaseName, "InventoryCheckInCheckOutID")
        {
        }

        public List<InventoryCheckInCheckOut> GetAllFromInventoryCheckInCheckOut()
        {
            return GetAll();
        }

        public InventoryCheckInCheckOut GetInventoryCheckInCheckOutByInventoryCheckInCheckOutID(long inventoryCheckInCheckOutID)
        {
            // The id is a long here, matching the nullable long used for the same key in the
            // search below.
            return GetOne(inventoryCheckInCheckOutID);
        }

        /// <summary>
        /// inventoryCheckInCheckOutTypeID, inventoryStockID, quantity, fromUserID, toLocationID, acknowledgedOn, createdBy, toUserID, lastUpdatedBy, comments, acknowledgedByOperator, actionRequiredOperator, actionRequired name no column of InventoryCheckInCheckOut, so they filter nothing.
        /// </summary>
        public List<InventoryCheckInCheckOut> GetInventoryCheckInCheckOutSearch(long? inventoryCheckInCheckOutID, int? inventoryCheckInCheckOutTypeID, int? inventoryStockID, decimal? quantity, int? fromUserID, string toLocationID, DateTime? acknowledgedOn, string createdBy, int? toUserID, string lastUpdatedBy, string comments, int? acknowledgedByOperator, int? actionRequiredOperator, string actionRequired)
        {
            // Fourteen members reach Search, named after the parameters. toLocationID is a string
            // here, while fromUserID and toUserID are int?.
            return Search(new { inventoryCheckInCheckOutID, inventoryCheckInCheckOutTypeID, inventoryStockID, quantity, fromUserID, toLocationID, acknowledgedOn, createdBy, toUserID, lastUpdatedBy, comments, acknowledgedByOperator, actionRequiredOperator, actionRequired });
        }
    }
}
