/*
 * Provides read and search access to CostItem records through the generic Repository base, keyed
 * on CostItemID, with each method forwarding to one base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CostItemRepository : Repository<CostItem>
    {
        public CostItemRepository(string databaseName) : base(databaseName, "CostItemID")
        {
        }

        public List<CostItem> GetAllFromCostItem()
        {
            return GetAll();
        }

        public CostItem GetCostItemByCostItemID(int costItemID)
        {
            return GetOne(costItemID);
        }

        /// <summary>
        /// currencyID, nominalCostPriceListID, costItemTypeID, name, createdBy, isDefault, flags, locationID, description name no column of CostItem, so they filter nothing.
        /// </summary>
        public List<CostItem> GetCostItemSearch(int? costItemID, int? costItemCategoryID, int? currencyID, int? nominalCostPriceListID, int? costItemTypeID, string name, string createdBy, bool? isDefault, int? flags, int? locationID, string description)
        {
            // costItemCategoryID is the one renamed filter and reaches Search as CostItemCategory.
            // Every other property takes its parameter's name by projection.
            return Search(new { costItemID, CostItemCategory = costItemCategoryID, currencyID, nominalCostPriceListID, costItemTypeID, name, createdBy, isDefault, flags, locationID, description });
        }
    }
}
