/*
 * Holds only its key, a long that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InventoryCheckInCheckOut
    {
        public long InventoryCheckInCheckOutID { get; set; }
    }
}
