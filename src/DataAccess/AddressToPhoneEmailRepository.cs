/*
 * Wraps the generic Repository base for address to phone or e-mail links, keyed on
 * AddressToPhoneEmailID, adding fetch by key, fetch all and removal by the address and
 * phone/e-mail pair.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AddressToPhoneEmailRepository : Repository<AddressToPhoneEmail>
    {
        public AddressToPhoneEmailRepository(string databaseName) : base(databaseName, "AddressToPhoneEmailID")
        {
            // Set after the base constructor has run, on a field the base declares; it names the
            // same two columns that Remove passes as conditions.
            uniqueColumns = new[] { "AddressID", "PhoneEmailID" };
        }

        public AddressToPhoneEmail GetAddressToPhoneEmailByAddressToPhoneEmailID(int addressToPhoneEmailID)
        {
            return GetOne(addressToPhoneEmailID);
        }

        public List<AddressToPhoneEmail> GetAllFromAddressToPhoneEmail()
        {
            return GetAll();
        }

        /// <summary>
        /// Removes the link between the address and the phone/e-mail.
        /// </summary>
        public void Remove(int addressID, int phoneEmailID, DbTransaction dbTransaction = null)
        {
            // The optional transaction is handed through, so the removal can run inside a caller's
            // transaction; callers omitting it pass null.
            RemoveWhere(new { addressID, phoneEmailID }, dbTransaction);
        }
    }
}
