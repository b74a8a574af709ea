/*
 * Exposes only the category key, an int that starts at 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CostItemCategory
    {
        public int CostItemCategoryID { get; set; }
    }
}
