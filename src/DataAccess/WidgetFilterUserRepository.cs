using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WidgetFilterUserRepository : Repository<WidgetFilterUser>
    {
        public WidgetFilterUserRepository(string databaseName) : base(databaseName, "WidgetFilterUserID")
        {
        }

        public List<WidgetFilterUser> GetAllFromWidgetFilterUser()
        {
            return GetAll();
        }

        public WidgetFilterUser GetWidgetFilterUserByWidgetFilterUserID(long widgetFilterUserID)
        {
            return GetOne(widgetFilterUserID);
        }

        /// <summary>
        /// One record per id found, in the order of the ids.
        /// </summary>
        public List<WidgetFilterUser> GetWidgetFilterUserByWidgetFilterUserIDs(List<long> widgetFilterUserIDs)
        {
            List<WidgetFilterUser> found = GetManyIn("WidgetFilterUserID", widgetFilterUserIDs);
            return widgetFilterUserIDs.SelectMany(id => found.Where(r => r.WidgetFilterUserID == id)).ToList();
        }

        /// <summary>
        /// pK, description, isActive, widgetHeader, startDate, widgetName, endDate, widgetID, userToRoleID, userToRoleName name no column of WidgetFilterUser, so they filter nothing.
        /// </summary>
        public List<WidgetFilterUser> GetWidgetFilterUserSearch(long? widgetFilterUserID, int? widgetQueryFilterID, long? pK, string description, bool? isActive, string widgetHeader, DateTime? startDate, string widgetName, DateTime? endDate, int? widgetID, int? userToRoleID, string userToRoleName)
        {
            return Search(new { widgetFilterUserID, widgetQueryFilterID, pK, description, isActive, widgetHeader, startDate, widgetName, endDate, widgetID, userToRoleID, userToRoleName });
        }
    }
}
