/*
 * Carries one int identifier that defaults to 0, with no other data.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PrinterType
    {
        public int PrinterTypeID { get; set; }
    }
}
