using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AddressRepository : Repository<Address>
    {
        public AddressRepository(string databaseName) : base(databaseName, "AddressID")
        {
        }

        /// <summary>
        /// customerCodeOp, customerCodeNavOp, vendorCodeNavisionOp, shipToOp, postAddressIDOp, createdDateOp, modifiedDateOp, addressNo, street, suburb, city, postCode, state, vendorCodeNavision, active, exportSageCodeOp, country, vendorCodeSage name no column of Address, so they filter nothing.
        /// </summary>
        public List<Address> GetAddressSearch(int? addressID, int? customerCodeOp, int? customerCodeNavOp, int? vendorCodeNavisionOp, int? shipToOp, int? postAddressIDOp, int? createdDateOp, int? modifiedDateOp, string addressNo, string street, string suburb, string city, string postCode, string state, string vendorCodeNavision, bool? active, int? exportSageCodeOp, string country, string vendorCodeSage)
        {
            return Search(new { addressID, customerCodeOp, customerCodeNavOp, vendorCodeNavisionOp, shipToOp, postAddressIDOp, createdDateOp, modifiedDateOp, addressNo, street, suburb, city, postCode, state, vendorCodeNavision, active, exportSageCodeOp, country, vendorCodeSage });
        }

        public List<Address> GetAllFromAddress()
        {
            return GetAll();
        }

        public Address GetAddressByID(int addressID)
        {
            return GetOne(addressID);
        }
    }
}
