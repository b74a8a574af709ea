/*
 * Holds a cost item key plus a nullable int of the same type as CostItemCategory's key.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CostItem
    {
        public int? CostItemCategory { get; set; }
        public int CostItemID { get; set; }
    }
}
