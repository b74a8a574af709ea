/*
 * Reads JobWorkflowNodeCostItem records through the generic Repository base, keyed on
 * JobWorkflowNodeCostItemID. The lookup by id and the search each forward to one base helper.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorkflowNodeCostItemRepository : Repository<JobWorkflowNodeCostItem>
    {
        public JobWorkflowNodeCostItemRepository(string databaseName) : base(databaseName, "JobWorkflowNodeCostItemID")
        {
        }

        public List<JobWorkflowNodeCostItem> GetAllFromJobWorkflowNodeCostItem()
        {
            return GetAll();
        }

        public JobWorkflowNodeCostItem GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemID(int jobWorkflowNodeCostItemID)
        {
            // The int id is matched against the key column named in the constructor.
            return GetOne(jobWorkflowNodeCostItemID);
        }

        /// <summary>
        /// clientID, contactID, companyID, costPeriodID, costItemCode, isBH, costItemChargeRateID, costItemChargeRateUnitOfMeasureID, costItemChargeRateCurrencyID, costItemChargeType name no column of JobWorkflowNodeCostItem, so they filter nothing.
        /// </summary>
        public List<JobWorkflowNodeCostItem> GetJobWorkflowNodeCostItemSearch(int? clientID, int? contactID, int? companyID, int? costItemID, int? costPeriodID, string costItemCode, bool? isBH, int? costItemChargeRateID, int? costItemChargeRateUnitOfMeasureID, int? costItemChargeRateCurrencyID, string costItemChargeType)
        {
            // Of the eleven values, costItemID is the only one not among those listed above. It
            // reaches Search under its parameter name, as all the others do.
            return Search(new { clientID, contactID, companyID, costItemID, costPeriodID, costItemCode, isBH, costItemChargeRateID, costItemChargeRateUnitOfMeasureID, costItemChargeRateCurrencyID, costItemChargeType });
        }
    }
}
