/*
 * Serves ClientToAddress records through IDALDataController, forwarding each call to one static
 * repository that the static constructor builds. Reads look up by client ID, while deletes remove
 * by ClientToAddressID. The list methods call the single-record repository method once per
 * element, in order.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientToAddressDataController : IDALDataController<ClientToAddress>
    {
        /// <summary>
        /// Static, so a single repository is shared across all instances.
        /// </summary>
        static ClientToAddressRepository repository;

        /// <summary>
        /// Runs once, before the class is first used. If the repository constructor throws, each
        /// later use of the type raises TypeInitializationException.
        /// </summary>
        static ClientToAddressDataController()
        {
            repository = new ClientToAddressRepository("Oblavan");
        }

        public ClientToAddress GetOne(int iD)
        {
            // The integer is treated as a client ID and passed to GetClientToAddressByClientID,
            // which returns one record.
            return repository.GetClientToAddressByClientID(iD);
        }

        public List<ClientToAddress> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for ClientToAddress.GetMany.");
            }

            List<ClientToAddress> retVal = new List<ClientToAddress>();

            foreach (int i in iD)
            {
                // A client ID listed twice is looked up twice and appears twice in the result.
                retVal.Add(repository.GetClientToAddressByClientID(i));
            }

            return retVal;
        }

        public List<ClientToAddress> GetAll()
        {
            return repository.GetAllFromClientToAddress();
        }

        public ClientToAddress InsertOne(ClientToAddress domainObject)
        {
            repository.Add(domainObject);
            // Returns the same object passed in, not a reloaded copy.
            return domainObject;
        }

        public List<ClientToAddress> InsertMany(List<ClientToAddress> domainObject)
        {
            List<ClientToAddress> retVal = new List<ClientToAddress>();

            foreach (ClientToAddress cs in domainObject)
            {
                repository.Add(cs);
                retVal.Add(cs);
            }

            return retVal;
        }

        public void UpdateOne(ClientToAddress domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ClientToAddress> domainObject)
        {
            foreach (ClientToAddress cs in domainObject)
            {
                repository.Save(cs);
            }
        }

        public void DeleteOne(ClientToAddress domainObject)
        {
            // Deletion is keyed on ClientToAddressID, not on the client ID that GetOne reads by.
            repository.Remove(domainObject.ClientToAddressID);
        }

        public void DeleteMany(List<ClientToAddress> domainObject)
        {
            foreach (ClientToAddress cs in domainObject)
            {
                repository.Remove(cs.ClientToAddressID);
            }
        }
    }
}
