/*
 * Reads ClientToAddress rows through the generic Repository base, keyed on ClientToAddressID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientToAddressRepository : Repository<ClientToAddress>
    {
        public ClientToAddressRepository(string databaseName) : base(databaseName, "ClientToAddressID")
        {
        }

        public List<ClientToAddress> GetAllFromClientToAddress()
        {
            return GetAll();
        }

        public ClientToAddress GetClientToAddressByClientID(int clientID)
        {
            // Looks up by ClientID rather than by the key, returning a single row through
            // GetOneWhere.
            return GetOneWhere(new { clientID });
        }
    }
}
