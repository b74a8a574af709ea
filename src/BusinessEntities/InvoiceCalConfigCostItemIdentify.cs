/*
 * Links an optional InvoiceCalConfigDetail key to an optional location key, and either may be
 * null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceCalConfigCostItemIdentify
    {
        public int InvoiceCalConfigCostItemIdentifyID { get; set; }
        public int? InvoiceCalConfigDetailID { get; set; }
        public int? LocationID { get; set; }
    }
}
