/*
 * Gives access to ContractInvoiceGroups records through the generic Repository base, keyed on
 * ContractInvoiceGroupsID. Besides the usual methods, it offers a search and a lookup of all
 * groups for one contract. Each method is a single forwarding call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ContractInvoiceGroupsRepository : Repository<ContractInvoiceGroups>
    {
        public ContractInvoiceGroupsRepository(string databaseName) : base(databaseName, "ContractInvoiceGroupsID")
        {
        }

        public List<ContractInvoiceGroups> GetAllFromContractInvoiceGroups()
        {
            return GetAll();
        }

        public ContractInvoiceGroups GetContractInvoiceGroupsByContractInvoiceGroupsID(int contractInvoiceGroupsID)
        {
            return GetOne(contractInvoiceGroupsID);
        }

        /// <summary>
        /// where_AdhocID, where_GroupName, where_InvoiceCalcGroupID, where_Active, where_CreatedBy name no column of ContractInvoiceGroups, so they filter nothing.
        /// </summary>
        public List<ContractInvoiceGroups> GetContractInvoiceGroupsSearch(int? where_ContractInvoiceGroupsID, int? where_AdhocID, int? where_ContractID, string where_GroupName, int? where_InvoiceCalcGroupID, int? where_Active, string where_CreatedBy)
        {
            // Only the ID and contract filters are renamed to column names; the remaining where_
            // parameters reach Search under their prefixed names.
            return Search(new { ContractInvoiceGroupsID = where_ContractInvoiceGroupsID, where_AdhocID, ContractID = where_ContractID, where_GroupName, where_InvoiceCalcGroupID, where_Active, where_CreatedBy });
        }

        public List<ContractInvoiceGroups> GetContractInvoiceGroupsByContractID(int contractID)
        {
            // The filter goes to GetManyWhere as a property named contractID, taken from the
            // parameter name, whereas the search above sends ContractID.
            return GetManyWhere(new { contractID });
        }
    }
}
