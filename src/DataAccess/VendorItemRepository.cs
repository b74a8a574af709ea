/*
 * Reads VendorItem records through the Repository base, keyed on VendorItemID, and passes XML
 * strings to the base's ProcessXML, returning the records it yields.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class VendorItemRepository : Repository<VendorItem>
    {
        public VendorItemRepository(string databaseName) : base(databaseName, "VendorItemID")
        {
        }

        public List<VendorItem> GetAllFromVendorItem()
        {
            return GetAll();
        }

        public VendorItem GetVendorItemByVendorItemID(int vendorItemID)
        {
            return GetOne(vendorItemID);
        }

        /// <summary>
        /// vendorName, vendorName_Operand name no column of VendorItem, so they filter nothing.
        /// </summary>
        public List<VendorItem> GetVendorItemSearch(int? vendorItemID, int? itemID, string vendorPartNumber, int? vendorID, int? vendorName, string vendorName_Operand)
        {
            // After the summary's exclusions, vendorItemID, itemID, vendorPartNumber and vendorID
            // are the keys left to filter on.
            return Search(new { vendorItemID, itemID, vendorPartNumber, vendorID, vendorName, vendorName_Operand });
        }

        public List<VendorItem> ProcessManyVendorItemXML(string xml)
        {
            // The XML string is passed on unchanged; any parsing is done by ProcessXML.
            return ProcessXML(xml);
        }
    }
}
