/*
 * Holds its integer key and an optional contract key, and nothing else.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceGroup
    {
        public int? ContractID { get; set; }
        public int InvoiceGroupID { get; set; }
    }
}
