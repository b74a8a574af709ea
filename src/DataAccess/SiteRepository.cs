/*
 * Reads Site rows through inherited Repository calls keyed on SiteID, and also finds one site by
 * its LocationID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SiteRepository : Repository<Site>
    {
        public SiteRepository(string databaseName) : base(databaseName, "SiteID")
        {
        }

        public List<Site> GetAllFromSite()
        {
            return GetAll();
        }

        public Site GetSiteBySiteID(int siteID)
        {
            return GetOne(siteID);
        }

        /// <summary>
        /// dbActive, siteName, siteCategoryID, linkedWithEDD, attn2Op, siteAttn2, limsName name no column of Site, so they filter nothing.
        /// </summary>
        public List<Site> GetSiteSearch(bool? dbActive, int? siteID, int? locationID, string siteName, int? siteCategoryID, int? linkedWithEDD, int? attn2Op, string siteAttn2, string limsName)
        {
            // The nine values go to Search as same-named properties.
            return Search(new { dbActive, siteID, locationID, siteName, siteCategoryID, linkedWithEDD, attn2Op, siteAttn2, limsName });
        }

        /// <summary>
        /// The locationID property name selects the LocationID column. The result is a single Site
        /// reference, so one location yields at most one site here.
        /// </summary>
        public Site GetSiteByLocationID(int locationID)
        {
            return GetOneWhere(new { locationID });
        }
    }
}
