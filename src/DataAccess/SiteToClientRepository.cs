/*
 * Reads and removes SiteToClient rows, which pair a SiteID with a ClientID, either by the
 * SiteToClientID key or by that pair.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SiteToClientRepository : Repository<SiteToClient>
    {
        public SiteToClientRepository(string databaseName) : base(databaseName, "SiteToClientID")
        {
            // Set after the base constructor runs; it marks SiteID and ClientID together as this
            // type's unique columns.
            uniqueColumns = new[] { "SiteID", "ClientID" };
        }

        public List<SiteToClient> GetAllFromSiteToClient()
        {
            return GetAll();
        }

        public SiteToClient GetSiteToClientByClientIDAndBySiteID(int clientID, int siteID)
        {
            return GetOneWhere(new { clientID, siteID });
        }

        public SiteToClient GetSiteToClientBySiteToClientID(int siteToClientID)
        {
            return GetOne(siteToClientID);
        }

        /// <summary>
        /// Takes siteID then clientID, the reverse of the lookup above. Both are int, so swapped
        /// arguments at a call site still compile.
        /// </summary>
        public void Remove(int siteID, int clientID)
        {
            RemoveWhere(new { siteID, clientID });
        }
    }
}
