/*
 * Exposes only the widget-user key, a long that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DashboardWidgetUser
    {
        public long DashboardWidgetUserID { get; set; }
    }
}
