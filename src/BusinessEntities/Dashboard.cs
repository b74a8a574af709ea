/*
 * Exposes only the dashboard key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Dashboard
    {
        public int DashboardID { get; set; }
    }
}
