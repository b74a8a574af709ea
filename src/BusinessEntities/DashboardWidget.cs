/*
 * Exposes only the widget key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DashboardWidget
    {
        public int DashboardWidgetID { get; set; }
    }
}
