/*
 * Reads InvoiceGroup rows through the inherited Repository<InvoiceGroup>, keyed by InvoiceGroupID.
 * It supports a full read, a lookup by id, a search and a lookup of every group of one contract.
 * Each method builds its filter or passes its id on, then returns the base result.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InvoiceGroupRepository : Repository<InvoiceGroup>
    {
        public InvoiceGroupRepository(string databaseName) : base(databaseName, "InvoiceGroupID")
        {
        }

        public List<InvoiceGroup> GetAllFromInvoiceGroup()
        {
            return GetAll();
        }

        public InvoiceGroup GetInvoiceGroupByInvoiceGroupID(int invoiceGroupID)
        {
            return GetOne(invoiceGroupID);
        }

        /// <summary>
        /// contractCurrencyId, groupName, active, exclusive, financeperiodID, parentInvoiceGroupID, iGReference name no column of InvoiceGroup, so they filter nothing.
        /// </summary>
        public List<InvoiceGroup> GetInvoiceGroupSearch(int? contractCurrencyId, int? contractId, int? invoiceGroupID, string groupName, bool? active, int? exclusive, int? financeperiodID, int? parentInvoiceGroupID, string iGReference)
        {
            // contractId and invoiceGroupID are the values left out of the list in the comment
            // above.
            return Search(new { contractCurrencyId, contractId, invoiceGroupID, groupName, active, exclusive, financeperiodID, parentInvoiceGroupID, iGReference });
        }

        public List<InvoiceGroup> GetInvoiceGroupByContractID(int contractID)
        {
            // The property is named ContractID here explicitly. If the variable were passed alone,
            // the anonymous member would take the name contractID.
            return GetManyWhere(new { ContractID = contractID });
        }
    }
}
