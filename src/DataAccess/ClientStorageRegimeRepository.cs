/*
 * Wraps the Repository base for client storage regime rows, keyed by ClientStorageRegimeID.
 * Lookups forward to GetAll, GetOneWhere and Search, with the caller's arguments packed into
 * anonymous objects whose member names are the parameter names.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientStorageRegimeRepository : Repository<ClientStorageRegime>
    {
        public ClientStorageRegimeRepository(string databaseName) : base(databaseName, "ClientStorageRegimeID")
        {
        }

        public List<ClientStorageRegime> GetAllFromClientStorageRegime()
        {
            return GetAll();
        }

        public ClientStorageRegime GetClientStorageRegimeByClientStorageConfigurationID(int clientStorageConfigurationID)
        {
            // Uses GetOneWhere, so a single record comes back for the configuration ID even though
            // that ID is not the key column.
            return GetOneWhere(new { clientStorageConfigurationID });
        }

        /// <summary>
        /// clientStorageConfigurationID filters; the other names name no column of
        /// ClientStorageRegime, so they filter nothing.
        /// </summary>
        public List<ClientStorageRegime> GetClientStorageConfigurationSearch(int? basketID, int? clientStorageConfigurationID, int? currentContainerID, int? sampleID, int? sampleBatchID, string clientStorageRegimeExternalCode, int? sampleBatchRecordID, int? sampleStorageRegimeID, string useTypeName, int? useTypeID)
        {
            // Every parameter is passed whether or not it is null, and each member name matches
            // its parameter name exactly.
            return Search(new { basketID, clientStorageConfigurationID, currentContainerID, sampleID, sampleBatchID, clientStorageRegimeExternalCode, sampleBatchRecordID, sampleStorageRegimeID, useTypeName, useTypeID });
        }
    }
}
