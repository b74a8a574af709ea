/*
 * Flat row combining storage, customer and job fields as nullable values; its only non-nullable
 * property is StorageItemID, and nothing here loads or filters such rows.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageItemList
    {
        /// <summary>
        /// CustomerCode and StorageReference are long?, wider than the int ids in this type, so
        /// copying them into int fields needs an explicit cast.
        /// </summary>
        public long? CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string DescriptionNotes { get; set; }
        public string IMSCode { get; set; }
        public int? IMSJobID { get; set; }
        public string Location { get; set; }
        public int? LocationID { get; set; }
        public int? MovementStatusID { get; set; }
        public int? OTCCustomerID { get; set; }
        public decimal? QuantityRemaining { get; set; }
        public bool? Returned { get; set; }
        public int StorageItemID { get; set; }
        public int? StorageMaterialTypeID { get; set; }
        public long? StorageReference { get; set; }
        public string StorageTankNumber { get; set; }
    }
}
