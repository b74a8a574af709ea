/*
 * Adds, saves, removes and searches client configurations through one static
 * ClientConfigurationRepository, created once in the static constructor and shared by every
 * instance. The batch methods make one repository call per item in input order. Search maps the
 * first slots of a WCFSearchParameter directly onto the repository's search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientConfigurationDataController : IDALDataController<ClientConfiguration>
    {
        private static ClientConfigurationRepository repository;

        static ClientConfigurationDataController()
        {
            repository = new ClientConfigurationRepository("Oblavan");
        }

        public ClientConfiguration GetOne(int iD)
        {
            return new ClientConfiguration();
        }

        public List<ClientConfiguration> GetMany(List<int> iD)
        {
            if (iD != null)
            {
                return new List<ClientConfiguration>();
            }
            else
            {
                throw (new Exception(String.Format("You must supply an id for {0}.GetMany.", "ClientConfiguration")));
            }
        }

        public List<ClientConfiguration> GetAll()
        {
            return new List<ClientConfiguration>();
        }

        /// <summary>
        /// Returns the same object that was handed to Add, not a copy.
        /// </summary>
        public ClientConfiguration InsertOne(ClientConfiguration domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns a new list with the same references in input order; an empty input makes no
        /// repository calls.
        /// </summary>
        public List<ClientConfiguration> InsertMany(List<ClientConfiguration> domainObject)
        {
            List<ClientConfiguration> clientConfigurations = new List<ClientConfiguration>();
            foreach (ClientConfiguration config in domainObject)
            {
                repository.Add(config);
                clientConfigurations.Add(config);
            }
            return clientConfigurations;
        }

        public void UpdateOne(ClientConfiguration domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ClientConfiguration> domainObject)
        {
            foreach (ClientConfiguration config in domainObject)
            {
                repository.Save(config);
            }
        }

        /// <summary>
        /// Removal is keyed only on ClientConfigurationID, so no other field of the object matters
        /// here.
        /// </summary>
        public void DeleteOne(ClientConfiguration domainObject)
        {
            repository.Remove(domainObject.ClientConfigurationID);
        }

        public void DeleteMany(List<ClientConfiguration> domainObject)
        {
            foreach (ClientConfiguration config in domainObject)
            {
                repository.Remove(config.ClientConfigurationID);
            }
        }

        public List<ClientConfiguration> Search(WCFSearchParameter domainObject)
        {
            int? @CountryID = domainObject.SearchInts[0]; // CountryID
            int? @ClientID = domainObject.SearchInts[1]; // ClientID 
            int? @SystemFunctionTypeID = domainObject.SearchInts[2]; // SystemFunctionTypeID
            int? @ShellOperationID = domainObject.SearchInts[3]; // ShellOperationID
            string @CountryName = domainObject.SearchStrings[0]; // CountryName
            return repository.GetClientConfigurationSearch(
                     @CountryID
                   , ClientID
                   , SystemFunctionTypeID
                   , ShellOperationID
                   , CountryName
                );
        }
    }
}
