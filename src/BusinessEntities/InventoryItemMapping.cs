/*
 * Plain holder for a single integer identifier, with no behaviour or validation.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InventoryItemMapping
    {
        public int InventoryItemMappingID { get; set; }
    }
}
