/*
 * Holds one inventory record as settable fields. These cover identification (part, lot and serial
 * numbers), quantity, cost, expiry, status and storage. Every field except the key is nullable.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Inventory
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        /// <summary>
        /// AverageCost and Quantity are stored as given; this class does not recompute them from
        /// activity rows.
        /// </summary>
        public decimal? AverageCost { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Description { get; set; }
        public short? DivisionID { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public int? Flags { get; set; }
        public int InventoryID { get; set; }
        /// <summary>
        /// ItemID, StorageItemID and UnitID are optional ints, while StorageLocation is a separate
        /// free-text field.
        /// </summary>
        public int? ItemID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public string LotNumber { get; set; }
        public string PartNumber { get; set; }
        public decimal? Quantity { get; set; }
        public string SerialNumber { get; set; }
        public string Status { get; set; }
        public int? StorageItemID { get; set; }
        public string StorageLocation { get; set; }
        public int? UnitID { get; set; }
    }
}
