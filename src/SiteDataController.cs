/*
 * Exposes Site storage through a repository shared by every instance, with single and list forms
 * of read, insert, update and delete plus a search over fixed positions in a WCFSearchParameter.
 * Two further methods add or remove a site-to-client link through a separate
 * SiteToClientRepository created fresh on each call.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SiteDataController : IDALDataController<Site>
    {
        private static SiteRepository repository;

        static SiteDataController()
        {
            repository = new SiteRepository("Oblavan");
        }

        public Site GetOne(int iD)
        {
            return repository.GetSiteBySiteID(iD);
        }

        public Site GetOneByLocationID(int iD)
        {
            return repository.GetSiteByLocationID(iD);
        }

        /// <summary>
        /// A null list throws; otherwise each ID is looked up once, in order, duplicates included,
        /// and an empty list gives an empty result.
        /// </summary>
        public List<Site> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for SiteData.GetMany.");

            List<Site> resultItems = new List<Site>();

            foreach(int thisID in iD)
                resultItems.Add(repository.GetSiteBySiteID(thisID));

            return resultItems;
        }

        public List<Site> GetAll()
        {
            return repository.GetAllFromSite();
        }

        /// <summary>
        /// Returns the same reference passed to Add, not a record read back from storage.
        /// </summary>
        public Site InsertOne(Site domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// An exception from one Add stops the loop with the earlier items already passed to Add.
        /// </summary>
        public List<Site> InsertMany(List<Site> domainObject)
        {
            List<Site> resultItems = new List<Site>();

            foreach(Site thisItem in domainObject)
            {
                repository.Add(thisItem);
                resultItems.Add(thisItem);
            }

            return resultItems;
        }

        public void UpdateOne(Site domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Site> domainObject)
        {
            foreach (Site item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(Site domainObject)
        {
            repository.Remove(domainObject.SiteID);
        }

        public void DeleteMany(List<Site> domainObject)
        {
            foreach(Site thisItem in domainObject)
            {
                repository.Remove(thisItem.SiteID);
            }
        }

        public List<Site> Search(WCFSearchParameter domainObject)
        {
            SiteRepository _repository;
            // SearchObjects[0] must be null or a boxed bool, otherwise the cast throws.
            bool? dbActive = (bool?)domainObject.SearchObjects[0];

            // The arrays must hold at least seven ints and three strings, or the indexing throws.
            int? SiteID = domainObject.SearchInts[0];
            int? LocationID = domainObject.SearchInts[1];
            int? SiteCategoryID = domainObject.SearchInts[2];
            int? SiteIDOp = domainObject.SearchInts[3];
            int? SiteNameOp = domainObject.SearchInts[4];
            int? LinkedWithEDD = domainObject.SearchInts[5];
            int? Attn2Op = domainObject.SearchInts[6];

            string SiteName = domainObject.SearchStrings[0];
            string SiteAttn2 = domainObject.SearchStrings[1];
            string LimsName = domainObject.SearchStrings[2];

            // The local refers to the same shared static repository.
            _repository = repository;

            return _repository.GetSiteSearch(dbActive, SiteID, LocationID, 
                SearchHelper.StringOp(SiteNameOp, SiteName), SiteCategoryID, 
                LinkedWithEDD, Attn2Op, SearchHelper.StringOp(SiteIDOp, SiteAttn2), LimsName);
        }


        public void MapSiteToClient(int siteID, int clientID)
        {
            SiteToClientRepository siteToClientRepository = new SiteToClientRepository("Oblavan");
            SiteToClient siteMappedToClient = new SiteToClient();

            siteMappedToClient.SiteID = siteID;

            siteMappedToClient.ClientID = clientID;
            // Any exception from Add is caught and discarded, so the method returns normally
            // whether or not the link was stored, and the caller gets no error.
            try
            {
                siteToClientRepository.Add(siteMappedToClient);
            }
            catch (Exception )
            {
            }
        }
        public void RemoveSiteToClient (int siteID, int clientID)
        {
            SiteToClientRepository siteToClientRepository = new SiteToClientRepository("Oblavan");

            // Nothing catches exceptions here, so a failure in Remove reaches the caller, unlike
            // in MapSiteToClient.
            siteToClientRepository.Remove(siteID, clientID );
        }

    }
}
