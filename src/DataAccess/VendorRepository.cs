/*
 * Reads Vendor records through the Repository base, keyed on VendorID: all rows, one row by id, a
 * filtered search, and a batch fetch for a semicolon-separated id string. The batch method splits
 * the string, trims each entry and drops empty ones before handing the ids to GetManyIn against
 * the VendorID column.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class VendorRepository : Repository<Vendor>
    {
        public VendorRepository(string databaseName) : base(databaseName, "VendorID")
        {
        }

        public List<Vendor> GetAllFromVendor()
        {
            return GetAll();
        }

        public Vendor GetVendorByVendorID(int vendorID)
        {
            return GetOne(vendorID);
        }

        /// <summary>
        /// vendorCode_Operand, vendorName_Operand, active, vendorType, vendorTelephone_Operand, vendorFax_Operand, usesLocation, lat, vendorWebsite_Operand, vendorEmail_Operand, comments_Operand, locationID, flags_Operand, lastUpdatedBy, createdBy_Operand name no column of Vendor, so they filter nothing.
        /// </summary>
        public List<Vendor> GetVendorSearch(int? vendorID, string vendorCode_Operand, string vendorName_Operand, bool? active, short? vendorType, string vendorTelephone_Operand, string vendorFax_Operand, bool? usesLocation, decimal? lat, string vendorWebsite_Operand, string vendorEmail_Operand, string comments_Operand, int? locationID, int? flags_Operand, int? lastUpdatedBy, string createdBy_Operand)
        {
            // Sixteen arguments go in, but after the summary's exclusions vendorID is the only one
            // left to filter by.
            return Search(new { vendorID, vendorCode_Operand, vendorName_Operand, active, vendorType, vendorTelephone_Operand, vendorFax_Operand, usesLocation, lat, vendorWebsite_Operand, vendorEmail_Operand, comments_Operand, locationID, flags_Operand, lastUpdatedBy, createdBy_Operand });
        }

        /// <summary>
        /// Ids separated by semicolons, "3;7;12".
        /// </summary>
        public IEnumerable<Vendor> GetManyVendorByVendorIDs(string vendorIDs)
        {
            // For " 3; ;7;", Split gives " 3", " ", "7" and ""; trimming gives "3", "", "7" and
            // "", and the length check keeps "3" and "7". The ids reach GetManyIn as strings. An
            // empty string yields no ids, and a null string throws at Split.
            return GetManyIn("VendorID", vendorIDs.Split(';').Select(id => id.Trim()).Where(id => id.Length > 0));
        }
    }
}
