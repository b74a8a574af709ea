/*
 * Reads and searches ClientStorageConfiguration rows through the generic Repository base, keyed on
 * ClientStorageConfigurationID, each method forwarding one call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientStorageConfigurationRepository : Repository<ClientStorageConfiguration>
    {
        public ClientStorageConfigurationRepository(string databaseName) : base(databaseName, "ClientStorageConfigurationID")
        {
        }

        public List<ClientStorageConfiguration> GetAllFromClientStorageConfiguration()
        {
            return GetAll();
        }

        public ClientStorageConfiguration GetClientStorageConfigurationByClientStorageConfigurationID(int clientStorageConfigurationID)
        {
            return GetOne(clientStorageConfigurationID);
        }

        /// <summary>
        /// basketID, sampleID, sampleBatchID, externalCode, sampleStorageRegimeID, useTypeID, useTypeName name no column of ClientStorageConfiguration, so they filter nothing.
        /// </summary>
        public List<ClientStorageConfiguration> GetClientStorageConfigurationSearch(int? basketID, int? clientStorageConfigurationID, int? sampleID, int? sampleBatchID, string externalCode, int? sampleStorageRegimeID, int? useTypeID, string useTypeName)
        {
            // All eight arguments go to Search under their own parameter names;
            // clientStorageConfigurationID is the one the summary above does not list.
            return Search(new { basketID, clientStorageConfigurationID, sampleID, sampleBatchID, externalCode, sampleStorageRegimeID, useTypeID, useTypeName });
        }
    }
}
