/*
 * Same shape as InvoiceCalConfigCostItemIdentify: its own key plus nullable detail and location
 * keys.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceCalConfigDetailCriteria
    {
        public int InvoiceCalConfigDetailCriteriaID { get; set; }
        public int? InvoiceCalConfigDetailID { get; set; }
        public int? LocationID { get; set; }
    }
}
