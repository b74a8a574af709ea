/*
 * Movement key plus nullable StorageItemID and StatusID; no behavior.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageMovement
    {
        public int StorageMovementID { get; set; }
        public int? StorageItemID { get; set; }
        public int? StatusID { get; set; }
    }
}
