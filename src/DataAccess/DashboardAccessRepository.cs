using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DashboardAccessRepository : Repository<DashboardAccess>
    {
        public DashboardAccessRepository(string databaseName) : base(databaseName, "DashboardAccessID")
        {
        }

        public List<DashboardAccess> GetAllFromDashboardAccess()
        {
            return GetAll();
        }

        public DashboardAccess GetDashboardAccessByDashboardAccessID(int dashboardAccessID)
        {
            return GetOne(dashboardAccessID);
        }

        /// <summary>
        /// The records of the ids, in the order of the ids.
        /// </summary>
        public List<DashboardAccess> GetDashboardAccessByDashboardAccessIDs(List<int> dashboardAccessIDs)
        {
            return GetManyInOrder("DashboardAccessID", dashboardAccessIDs);
        }

        /// <summary>
        /// createdBy, createdBy_Op, createdBy_On, dashboardCode, dashboardName, lastUpdatedBy, dashboardID, isActive, lastUpdatedBy_On, createdOn_Start, lastUpdatedBy_Op, createdOn_End, siteID, widgetID, lockID name no column of DashboardAccess, so they filter nothing.
        /// </summary>
        public List<DashboardAccess> GetDashboardAccessSearch(int? dashboardAccessID, int? dashboardAccessIDOp, string createdBy, string createdBy_Op, string createdBy_On, string dashboardCode, string dashboardName, string lastUpdatedBy, int? dashboardID, bool? isActive, string lastUpdatedBy_On, DateTime? createdOn_Start, string lastUpdatedBy_Op, DateTime? createdOn_End, int? siteID, int? widgetID, string lockID)
        {
            return Search(new { dashboardAccessID, dashboardAccessIDOp, createdBy, createdBy_Op, createdBy_On, dashboardCode, dashboardName, lastUpdatedBy, dashboardID, isActive, lastUpdatedBy_On, createdOn_Start, lastUpdatedBy_Op, createdOn_End, siteID, widgetID, lockID });
        }
    }
}
