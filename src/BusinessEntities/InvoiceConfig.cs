/*
 * Carries only its own integer key, with no other state or behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceConfig
    {
        public int InvoiceConfigID { get; set; }
    }
}
