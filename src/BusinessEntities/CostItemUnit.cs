/*
 * Exposes only the unit key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CostItemUnit
    {
        public int CostItemUnitID { get; set; }
    }
}
