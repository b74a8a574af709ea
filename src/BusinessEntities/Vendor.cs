/*
 * Holds only an integer key, which starts at zero.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Vendor
    {
        public int VendorID { get; set; }
    }
}
