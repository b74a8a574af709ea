/*
 * Serves ClientMapping records through IDALDataController over one shared static repository. A
 * record is addressed by three parts, BelongsTo, ClientID and RecordID, rather than by one
 * integer. For that reason the contract's integer lookups throw, and two extra queries take the
 * key parts instead. Inserts, updates and deletes go to the repository one object at a time.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientMappingDataController : IDALDataController<ClientMapping>
    {
        /// <summary>
        /// Static and shared by every instance; only the static constructor below assigns it.
        /// </summary>
        static ClientMappingRepository repository;

        /// <summary>
        /// Runs once before the type is first used. If it throws, every later use of the type fails
        /// with a TypeInitializationException.
        /// </summary>
        static ClientMappingDataController()
        {
            repository = new ClientMappingRepository("Oblavan");
        }

        public ClientMapping GetOne(int iD)
        {
            // Any caller that looks up by integer id gets NotSupportedException, here and in
            // GetMany. Use the BelongsTo and ClientID queries instead.
            throw new NotSupportedException();
        }

        public List<ClientMapping> GetMany(List<int> iD)
        {
            throw new NotSupportedException();
        }

        public List<ClientMapping> GetAll()
        {
            return repository.GetAllFromClientMapping();
        }

        public List<ClientMapping> GetClientMappingByBelongsToAndByClientID(string belongsTo, int clientID)
        {
            return repository.GetClientMappingByBelongsToAndByClientID(belongsTo, clientID);
        }


        /// <summary>
        /// Adds RecordID to the two-part query, so all three key parts are given, yet the result is
        /// still a list.
        /// </summary>
        public List<ClientMapping> GetClientMappingByBelongsToAndByClientIDAndByRecordID(string belongsTo, int clientID, int recordID)
        {
            return repository.GetClientMappingByBelongsToAndByClientIDAndByRecordID(belongsTo, clientID, recordID);
        }

        public ClientMapping InsertOne(ClientMapping domainObject)
        {
            repository.Add(domainObject);
            // Returns the instance that was passed in, after Add has been called with it.
            return domainObject;
        }

        public List<ClientMapping> InsertMany(List<ClientMapping> domainObject)
        {
            List<ClientMapping> retVal = new List<ClientMapping>();

            foreach (ClientMapping cm in domainObject)
            {
                repository.Add(cm);
                retVal.Add(cm);
            }

            return retVal;
        }

        public void UpdateOne(ClientMapping domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ClientMapping> domainObject)
        {
            foreach (ClientMapping cm in domainObject)
            {
                repository.Save(cm);
            }
        }

        public void DeleteOne(ClientMapping domainObject)
        {
            // A delete needs all three key parts from the object; any other fields are ignored.
            repository.Remove(domainObject.BelongsTo, domainObject.ClientID, domainObject.RecordID);
        }

        public void DeleteMany(List<ClientMapping> domainObject)
        {
            foreach (ClientMapping cm in domainObject)
            {
                repository.Remove(cm.BelongsTo, cm.ClientID, cm.RecordID);
            }
        }
    }
}
