using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DashboardRepository : Repository<Dashboard>
    {
        public DashboardRepository(string databaseName) : base(databaseName, "DashboardID")
        {
        }

        public List<Dashboard> GetAllFromDashboard()
        {
            return GetAll();
        }

        public Dashboard GetDashboardByDashboardID(int dashboardID)
        {
            return GetOne(dashboardID);
        }

        /// <summary>
        /// The records of the ids, in the order of the ids.
        /// </summary>
        public List<Dashboard> GetDashboardByDashboardIDs(List<int> dashboardIDs)
        {
            return GetManyInOrder("DashboardID", dashboardIDs);
        }

        /// <summary>
        /// dashboardCode, dashboardTypeId, published, dashboardName, createdOn, createdBy, lastUpdatedOn, flags, enums, lastUpdatedBy name no column of Dashboard, so they filter nothing.
        /// </summary>
        public List<Dashboard> GetDashboardSearch(int? dashboardId, string dashboardCode, int? dashboardTypeId, bool? published, string dashboardName, DateTime? createdOn, string createdBy, DateTime? lastUpdatedOn, int? flags, int? enums, string lastUpdatedBy)
        {
            return Search(new { dashboardId, dashboardCode, dashboardTypeId, published, dashboardName, createdOn, createdBy, lastUpdatedOn, flags, enums, lastUpdatedBy });
        }
    }
}
