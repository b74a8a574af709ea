/*
 * Carries only an integer key, with no further fields or behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceCalConfig
    {
        public int InvoiceCalConfigID { get; set; }
    }
}
