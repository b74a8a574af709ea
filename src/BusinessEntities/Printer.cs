using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Printer
    {
        public int PrinterID { get; set; }
    }
}
