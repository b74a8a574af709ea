/*
 * Forwards reads, inserts, updates and deletes of site-to-client links to the repository. Extra
 * lookup and delete methods are keyed by the client and site pair instead of the link's own ID.
 * Batch methods call the single-item repository method once per element.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using DALBusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// CRUD access for site-to-client links. All instances share one static repository, created
    /// once for the "Oblavan" argument.
    /// </summary>
    public class SiteToClientDataController : IDALDataController<DALBusinessEntities.SiteToClient>
    {
        static SiteToClientRepository repository;

        static SiteToClientDataController()
        {
            repository = new SiteToClientRepository("Oblavan");
        }

        public DALBusinessEntities.SiteToClient GetOne(int iD)
        {
            return repository.GetSiteToClientBySiteToClientID(iD);
        }

        /// <summary>
        /// Parameter order is client ID then site ID, the reverse of DeleteOne(siteID, clientID)
        /// below; swapping them looks up a different pair.
        /// </summary>
        public DALBusinessEntities.SiteToClient GetSiteToClientByClientIDAndBySiteID(int clientID, int siteID)
        {
            return repository.GetSiteToClientByClientIDAndBySiteID(clientID, siteID);
        }

        public List<DALBusinessEntities.SiteToClient> GetMany(List<int> iD)
        {
            // Null throws; ids are fetched one by one in input order, so duplicates appear twice
            // in the result.
            if (iD == null) { throw new Exception("You must supply an id for SiteToClient.GetMany."); }

            List<DALBusinessEntities.SiteToClient> entities = new List<DALBusinessEntities.SiteToClient>();
            foreach (int id in iD)
            {
                entities.Add(repository.GetSiteToClientBySiteToClientID(id));
            }
            return entities;
        }

        public List<DALBusinessEntities.SiteToClient> GetAll()
        {
            return repository.GetAllFromSiteToClient();
        }

        public DALBusinessEntities.SiteToClient InsertOne(DALBusinessEntities.SiteToClient domainObject)
        {
            // Returns the reference passed in, after Add has run on it.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<DALBusinessEntities.SiteToClient> InsertMany(List<DALBusinessEntities.SiteToClient> domainObject)
        {

            List<DALBusinessEntities.SiteToClient> entities = new List<DALBusinessEntities.SiteToClient>();
            foreach (DALBusinessEntities.SiteToClient SiteToClient in domainObject)
            {
                // One Add per element; an exception partway stops the loop with earlier links
                // already added. A null list throws as the loop starts.
                repository.Add(SiteToClient);
                entities.Add(SiteToClient);
            }
            return entities;
        }

        public void UpdateOne(DALBusinessEntities.SiteToClient domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<DALBusinessEntities.SiteToClient> domainObject)
        {
            foreach (DALBusinessEntities.SiteToClient SiteToClient in domainObject)
            {
                repository.Save(SiteToClient);
            }
        }

        public void DeleteOne(DALBusinessEntities.SiteToClient domainObject)
        {
            repository.Remove(domainObject.SiteToClientID);
        }

        /// <summary>
        /// Removes by the site and client pair rather than by SiteToClientID. The order is site
        /// first, the opposite of GetSiteToClientByClientIDAndBySiteID.
        /// </summary>
        public void DeleteOne(int siteID, int clientID)
        {
            repository.Remove(siteID, clientID);
        }

        public void DeleteMany(List<DALBusinessEntities.SiteToClient> domainObject)
        {
            foreach (DALBusinessEntities.SiteToClient SiteToClient in domainObject)
            {
                // Each element is removed by its SiteToClientID alone; a null list throws when the
                // loop starts.
                repository.Remove(SiteToClient.SiteToClientID);
            }
        }
    }
}
