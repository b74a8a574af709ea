using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientContactToAddressRepository : Repository<ClientContactToAddress>
    {
        public ClientContactToAddressRepository(string databaseName) : base(databaseName, "AddressID", "ClientContactID")
        {
            uniqueColumns = new[] { "AddressID", "ClientContactID" };
        }

        /// <summary>
        /// Removes the link between the address and the contact; an addressID &lt;= 0 removes every
        /// address link of the contact.
        /// </summary>
        public void Remove(int addressID, int clientContactID, DbTransaction dbTransaction = null)
        {
            RemoveWhere(addressID <= 0 ? new { clientContactID } : new { addressID, clientContactID }, dbTransaction);
        }
    }
}
