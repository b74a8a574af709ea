/*
 * Holds its own integer key plus an optional contract key and a raw flags value.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceCalConfigDetail
    {
        public int? ContractID { get; set; }
        public int? Flags { get; set; }
        public int InvoiceCalConfigDetailID { get; set; }
    }
}
