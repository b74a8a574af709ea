using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Site
    {
        public int SiteID { get; set; }
    }
}
