/*
 * Holds a site's ID and its location as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Site
    {
        public int? LocationID { get; set; }
        public int SiteID { get; set; }
    }
}
