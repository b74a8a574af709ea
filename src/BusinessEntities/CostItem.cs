using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CostItem
    {
        public int CostItemID { get; set; }
    }
}
