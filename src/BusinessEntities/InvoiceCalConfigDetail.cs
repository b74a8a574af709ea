using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceCalConfigDetail
    {
        public int InvoiceCalConfigDetailID { get; set; }
    }
}
