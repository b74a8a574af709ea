/*
 * Serves ClientStorageRegime records through IDALDataController over one static repository created
 * in the static constructor. Reads pass the id to a repository lookup named by
 * ClientStorageConfigurationID, while deletes key on ClientStorageRegimeID. The list methods
 * repeat the single-record call for each element. Search gathers ten positional filters and calls
 * the repository's GetClientStorageConfigurationSearch.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientStorageRegimeDataController : IDALDataController<ClientStorageRegime>
    {
        /// <summary>
        /// The field is static, so every instance uses this one repository.
        /// </summary>
        static ClientStorageRegimeRepository repository;

        /// <summary>
        /// This runs once, before the class is first used. "Oblavan" is handed to the repository as
        /// it stands.
        /// </summary>
        static ClientStorageRegimeDataController()
        {
            repository = new ClientStorageRegimeRepository("Oblavan");
        }

        public ClientStorageRegime GetOne(int iD)
        {
            // The id is handed to GetClientStorageRegimeByClientStorageConfigurationID, not to a
            // lookup named by ClientStorageRegimeID.
            return repository.GetClientStorageRegimeByClientStorageConfigurationID(iD);
        }

        public List<ClientStorageRegime> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                // A null list throws here. An empty list skips the loop and returns an empty list.
                throw new Exception("You must supply an id for ClientStorageConfiguration.GetMany.");
            }

            List<ClientStorageRegime> retVal = new List<ClientStorageRegime>();

            foreach (int i in iD)
            {
                // Each id gives one call to the same lookup GetOne uses, and the results stay in
                // input order.
                retVal.Add(repository.GetClientStorageRegimeByClientStorageConfigurationID(i));
            }

            return retVal;
        }

        public List<ClientStorageRegime> GetAll()
        {
            return repository.GetAllFromClientStorageRegime();
        }

        public ClientStorageRegime InsertOne(ClientStorageRegime domainObject)
        {
            repository.Add(domainObject);
            // The passed-in instance is returned unchanged by this method.
            return domainObject;
        }

        public List<ClientStorageRegime> InsertMany(List<ClientStorageRegime> domainObject)
        {
            List<ClientStorageRegime> retVal = new List<ClientStorageRegime>();

            foreach (ClientStorageRegime cs in domainObject)
            {
                // A null list throws at the foreach. An Add that fails stops the loop after the
                // earlier items have been added.
                repository.Add(cs);
                retVal.Add(cs);
            }

            return retVal;
        }

        public void UpdateOne(ClientStorageRegime domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ClientStorageRegime> domainObject)
        {
            foreach (ClientStorageRegime cs in domainObject)
            {
                repository.Save(cs);
            }
        }

        public void DeleteOne(ClientStorageRegime domainObject)
        {
            // Removal uses ClientStorageRegimeID, the key that DeleteMany also uses.
            repository.Remove(domainObject.ClientStorageRegimeID);
        }

        public void DeleteMany(List<ClientStorageRegime> domainObject)
        {
            foreach (ClientStorageRegime cs in domainObject)
            {
                repository.Remove(cs.ClientStorageRegimeID);
            }
        }

        public List<ClientStorageRegime> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // SearchInts positions 0 to 7 and SearchStrings 0 and 1 are read by index, so a
            // shorter array throws. No SearchObjects entry is read.
            int? basketID = domainObject.SearchInts[0];
            int? clientStorageConfigurationID = domainObject.SearchInts[1];
            int? currentContainerID = domainObject.SearchInts[2];
            int? sampleID = domainObject.SearchInts[3];
            int? sampleBatchID = domainObject.SearchInts[4];
            int? sampleBatchRecordID = domainObject.SearchInts[5];
            int? sampleStorageRegimeID = domainObject.SearchInts[6];
            int? useTypeID = domainObject.SearchInts[7];
            string clientStorageRegimeExternalCode  = domainObject.SearchStrings[0];
            // All ten filters pass straight through, with no SearchHelper step.
            // clientStorageRegimeExternalCode goes sixth, between sampleBatchID and
            // sampleBatchRecordID.
            string useTypeName = domainObject.SearchStrings[1];

            // The arguments are passed by position: useTypeName comes before useTypeID here.
            return repository.GetClientStorageConfigurationSearch(basketID, clientStorageConfigurationID, currentContainerID, sampleID, sampleBatchID, clientStorageRegimeExternalCode, sampleBatchRecordID, sampleStorageRegimeID, useTypeName, useTypeID);
        }
    }
}
