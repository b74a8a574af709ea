using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ContractInvoiceGroups
    {
        public int ContractInvoiceGroupsID { get; set; }
    }
}
