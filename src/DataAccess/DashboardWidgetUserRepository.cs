using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DashboardWidgetUserRepository : Repository<DashboardWidgetUser>
    {
        public DashboardWidgetUserRepository(string databaseName) : base(databaseName, "DashboardWidgetUserID")
        {
        }

        public List<DashboardWidgetUser> GetAllFromDashboardWidgetUser()
        {
            return GetAll();
        }

        public DashboardWidgetUser GetDashboardWidgetUserByDashboardWidgetUserID(long dashboardWidgetUserID)
        {
            return GetOne(dashboardWidgetUserID);
        }

        /// <summary>
        /// The records of the ids, in the order of the ids.
        /// </summary>
        public List<DashboardWidgetUser> GetDashboardWidgetUserByDashboardWidgetUserIDs(List<long> dashboardWidgetUserIDs)
        {
            return GetManyInOrder("DashboardWidgetUserID", dashboardWidgetUserIDs);
        }

        /// <summary>
        /// dashboardId, dashboardWidgetId, widgetWidthId, orderById, isVisible, createdBy, lastUpdatedBy, lastUpdatedOn, personCode, createdOn, orderBy1, orderBy2, customWidgetDescription name no column of DashboardWidgetUser, so they filter nothing.
        /// </summary>
        public List<DashboardWidgetUser> GetDashboardWidgetUserSearch(long? dashboardWidgetUserId, int? dashboardId, int? dashboardWidgetId, int? widgetWidthId, int? orderById, bool? isVisible, string createdBy, string lastUpdatedBy, DateTime? lastUpdatedOn, string personCode, DateTime? createdOn, int? orderBy1, int? orderBy2, string customWidgetDescription)
        {
            return Search(new { dashboardWidgetUserId, dashboardId, dashboardWidgetId, widgetWidthId, orderById, isVisible, createdBy, lastUpdatedBy, lastUpdatedOn, personCode, createdOn, orderBy1, orderBy2, customWidgetDescription });
        }
    }
}
