/*
 * Pairs nullable ItemID and VendorID with a vendor part number string under its own key.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class VendorItem
    {
        public string ActionRequired { get; set; }
        public int? ItemID { get; set; }
        public int? VendorID { get; set; }
        public int VendorItemID { get; set; }
        public string VendorPartNumber { get; set; }
    }
}
