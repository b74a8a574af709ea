/*
 * Holds an int key, PrinterName text and an Enabled flag that may be true, false or unset.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Printer
    {
        public bool? Enabled { get; set; }
        public int PrinterID { get; set; }
        public string PrinterName { get; set; }
    }
}
