/*
 * Plain holder for one integer key and nothing more.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Invoice
    {
        public int InvoiceID { get; set; }
    }
}
