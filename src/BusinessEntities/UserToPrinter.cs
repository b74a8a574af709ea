/*
 * PrinterID and UserToPrinterID are non-nullable, so both read zero if unset.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class UserToPrinter
    {
        public int PrinterID { get; set; }
        public string UserName { get; set; }
        public int UserToPrinterID { get; set; }
    }
}
