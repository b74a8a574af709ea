/*
 * Exposes CostItemCategory records through the generic Repository base, keyed on
 * CostItemCategoryID, with get-all, get-by-key and a search. It has no XML method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CostItemCategoryRepository : Repository<CostItemCategory>
    {
        public CostItemCategoryRepository(string databaseName) : base(databaseName, "CostItemCategoryID")
        {
        }

        public List<CostItemCategory> GetAllFromCostItemCategory()
        {
            return GetAll();
        }

        public CostItemCategory GetCostItemCategoryByCostItemCategoryID(int costItemCategoryID)
        {
            return GetOne(costItemCategoryID);
        }

        /// <summary>
        /// name, description, isDefault, lastUpdatedByOp, createdByOp, flags, locationID, createdBy name no column of CostItemCategory, so they filter nothing.
        /// </summary>
        public List<CostItemCategory> GetCostItemCategorySearch(int? costItemCategoryID, string name, string description, bool? isDefault, int? lastUpdatedByOp, int? createdByOp, int? flags, int? locationID, string createdBy)
        {
            // Each filter is projected under its parameter name, so costItemCategoryID is the only
            // one outside the non-filtering list. Null filters are still present as properties in
            // the object that Search receives.
            return Search(new { costItemCategoryID, name, description, isDefault, lastUpdatedByOp, createdByOp, flags, locationID, createdBy });
        }
    }
}
