/*
 * Exposes only the criteria key, an int that reads 0 until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CostItemCriteria
    {
        public int CostItemCriteriaID { get; set; }
    }
}
