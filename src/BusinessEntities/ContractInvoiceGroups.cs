/*
 * Holds its own int key and a ContractID that may be null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ContractInvoiceGroups
    {
        public int? ContractID { get; set; }
        public int ContractInvoiceGroupsID { get; set; }
    }
}
