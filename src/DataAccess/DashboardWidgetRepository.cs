using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DashboardWidgetRepository : Repository<DashboardWidget>
    {
        public DashboardWidgetRepository(string databaseName) : base(databaseName, "DashboardWidgetID")
        {
        }

        public List<DashboardWidget> GetAllFromDashboardWidget()
        {
            return GetAll();
        }

        public DashboardWidget GetDashboardWidgetByDashboardWidgetID(int dashboardWidgetID)
        {
            return GetOne(dashboardWidgetID);
        }

        /// <summary>
        /// The records of the ids, in the order of the ids.
        /// </summary>
        public List<DashboardWidget> GetDashboardWidgetByDashboardWidgetIDs(List<int> dashboardWidgetIDs)
        {
            return GetManyInOrder("DashboardWidgetID", dashboardWidgetIDs);
        }

        /// <summary>
        /// dashboardId, dashboardWidgetTypeId, customWidgetTypeId, reloadOnFilterChange, orderById, widgetWidthId, name, title, subTitle, roleId, canRemoveWidget, createdBy, lastUpdatedBy, createdOn, widgetCode, lastUpdatedOn, flags, enums, customWidgetDescription name no column of DashboardWidget, so they filter nothing.
        /// </summary>
        public List<DashboardWidget> GetDashboardWidgetSearch(int? dashboardWidgetId, int? dashboardId, int? dashboardWidgetTypeId, int? customWidgetTypeId, bool? reloadOnFilterChange, int? orderById, int? widgetWidthId, string name, string title, string subTitle, int? roleId, bool? canRemoveWidget, string createdBy, string lastUpdatedBy, DateTime? createdOn, string widgetCode, DateTime? lastUpdatedOn, int? flags, int? enums, string customWidgetDescription)
        {
            return Search(new { dashboardWidgetId, dashboardId, dashboardWidgetTypeId, customWidgetTypeId, reloadOnFilterChange, orderById, widgetWidthId, name, title, subTitle, roleId, canRemoveWidget, createdBy, lastUpdatedBy, createdOn, widgetCode, lastUpdatedOn, flags, enums, customWidgetDescription });
        }
    }
}
