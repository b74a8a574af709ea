/*
 * Forwards CostItemUnit reads and searches to the generic Repository base, keyed on
 * CostItemUnitID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CostItemUnitRepository : Repository<CostItemUnit>
    {
        public CostItemUnitRepository(string databaseName) : base(databaseName, "CostItemUnitID")
        {
        }

        public List<CostItemUnit> GetAllFromCostItemUnit()
        {
            return GetAll();
        }

        public CostItemUnit GetCostItemUnitByCostItemUnitID(int costItemUnitID)
        {
            return GetOne(costItemUnitID);
        }

        /// <summary>
        /// costRatio, costValue, costCode, costName, selected, sequence, denominator, conversion name no column of CostItemUnit, so they filter nothing.
        /// </summary>
        public List<CostItemUnit> GetCostItemUnitSearch(int? costRatio, int? costValue, string costCode, string costName, bool? selected, int? sequence, int? denominator, string conversion)
        {
            // No key filter is passed to Search; all eight properties are projected from
            // parameters of the same names.
            return Search(new { costRatio, costValue, costCode, costName, selected, sequence, denominator, conversion });
        }
    }
}
