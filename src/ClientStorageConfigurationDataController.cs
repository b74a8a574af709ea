/*
 * Serves ClientStorageConfiguration records through IDALDataController by delegating to one static
 * repository built in the static constructor. Lookups, inserts, saves and removals each call the
 * repository once per record, and the list versions loop in input order. Search reads seven
 * integer filters and two string filters by position and passes them to the repository's search
 * query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientStorageConfigurationDataController : IDALDataController<ClientStorageConfiguration>
    {
        /// <summary>
        /// This single static repository is used by all controller instances.
        /// </summary>
        static ClientStorageConfigurationRepository repository;

        /// <summary>
        /// This runs once, before the class is first used. "Oblavan" is handed to the repository as
        /// it stands.
        /// </summary>
        static ClientStorageConfigurationDataController()
        {
            repository = new ClientStorageConfigurationRepository("Oblavan");
        }

        public ClientStorageConfiguration GetOne(int iD)
        {
            return repository.GetClientStorageConfigurationByClientStorageConfigurationID(iD);
        }

        public List<ClientStorageConfiguration> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                // A null id list ends the call with a plain Exception before any lookup. An empty
                // list yields an empty result.
                throw new Exception("You must supply an id for ClientStorageConfiguration.GetMany.");
            }

            List<ClientStorageConfiguration> retVal = new List<ClientStorageConfiguration>();

            foreach (int i in iD)
            {
                // This is one repository call per id; ids [1, 2] give two calls and a two-item
                // list in that order.
                retVal.Add(repository.GetClientStorageConfigurationByClientStorageConfigurationID(i));
            }

            return retVal;
        }

        public List<ClientStorageConfiguration> GetAll()
        {
            return repository.GetAllFromClientStorageConfiguration();
        }

        public ClientStorageConfiguration InsertOne(ClientStorageConfiguration domainObject)
        {
            repository.Add(domainObject);
            // Gives back the same object reference that was supplied.
            return domainObject;
        }

        public List<ClientStorageConfiguration> InsertMany(List<ClientStorageConfiguration> domainObject)
        {
            List<ClientStorageConfiguration> retVal = new List<ClientStorageConfiguration>();

            foreach (ClientStorageConfiguration cs in domainObject)
            {
                // Each item goes to Add and then into the result. A failure partway leaves earlier
                // items already added and returns nothing.
                repository.Add(cs);
                retVal.Add(cs);
            }

            return retVal;
        }

        public void UpdateOne(ClientStorageConfiguration domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ClientStorageConfiguration> domainObject)
        {
            foreach (ClientStorageConfiguration cs in domainObject)
            {
                repository.Save(cs);
            }
        }

        public void DeleteOne(ClientStorageConfiguration domainObject)
        {
            // Only ClientStorageConfigurationID is used to choose the record to remove.
            repository.Remove(domainObject.ClientStorageConfigurationID);
        }

        public void DeleteMany(List<ClientStorageConfiguration> domainObject)
        {
            foreach (ClientStorageConfiguration cs in domainObject)
            {
                repository.Remove(cs.ClientStorageConfigurationID);
            }
        }

        public List<ClientStorageConfiguration> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // This search reads no SearchObjects entry. It uses only SearchInts positions 0 to 6
            // and SearchStrings 0 and 1, which must be filled in this order.
            int? basketID = domainObject.SearchInts[0];
            int? currentContainerID = domainObject.SearchInts[1];
            int? sampleID = domainObject.SearchInts[2];
            int? sampleBatchID = domainObject.SearchInts[3];
            int? sampleBatchRecordID = domainObject.SearchInts[4];
            int? sampleStorageRegimeID = domainObject.SearchInts[5];
            int? useTypeID = domainObject.SearchInts[6];
            string externalCode  = domainObject.SearchStrings[0];
            string useTypeName = domainObject.SearchStrings[1];

            // SearchHelper.StringOp combines sampleBatchRecordID and externalCode into the fifth
            // argument, and the other six values pass through unchanged.
            return repository.GetClientStorageConfigurationSearch(basketID, currentContainerID, sampleID, sampleBatchID, SearchHelper.StringOp(sampleBatchRecordID, externalCode), sampleStorageRegimeID, useTypeID, useTypeName);
        }
    }
}
