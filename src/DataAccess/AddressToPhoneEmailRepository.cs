using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AddressToPhoneEmailRepository : Repository<AddressToPhoneEmail>
    {
        public AddressToPhoneEmailRepository(string databaseName) : base(databaseName, "AddressToPhoneEmailID")
        {
        }

        public AddressToPhoneEmail GetAddressToPhoneEmailByAddressToPhoneEmailID(int addressToPhoneEmailID)
        {
            return GetOne(addressToPhoneEmailID);
        }

        public List<AddressToPhoneEmail> GetAllFromAddressToPhoneEmail()
        {
            return GetAll();
        }
    }
}
