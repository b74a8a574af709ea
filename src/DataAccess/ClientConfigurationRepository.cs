using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientConfigurationRepository : Repository<ClientConfiguration>
    {
        public ClientConfigurationRepository(string databaseName) : base(databaseName, "ClientConfigurationID")
        {
        }

        /// <summary>
        /// countryID, clientID, systemFunctionTypeID, shellOperationID, countryName name no column of ClientConfiguration, so they filter nothing.
        /// </summary>
        public List<ClientConfiguration> GetClientConfigurationSearch(int? countryID, int? clientID, int? systemFunctionTypeID, int? shellOperationID, string countryName)
        {
            return Search(new { countryID, clientID, systemFunctionTypeID, shellOperationID, countryName });
        }
    }
}
