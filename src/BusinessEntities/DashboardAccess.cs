/*
 * Exposes only the dashboard access key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DashboardAccess
    {
        public int DashboardAccessID { get; set; }
    }
}
