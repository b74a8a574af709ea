using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WidgetAccessRepository : Repository<WidgetAccess>
    {
        public WidgetAccessRepository(string databaseName) : base(databaseName, "WidgetAccessID")
        {
        }

        public List<WidgetAccess> GetAllFromWidgetAccess()
        {
            return GetAll();
        }

        public WidgetAccess GetWidgetAccessByWidgetAccessID(int widgetAccessID)
        {
            return GetOne(widgetAccessID);
        }

        /// <summary>
        /// One record per id found, in the order of the ids.
        /// </summary>
        public List<WidgetAccess> GetWidgetAccessByWidgetAccessIDs(List<int> widgetAccessIDs)
        {
            List<WidgetAccess> found = GetManyIn("WidgetAccessID", widgetAccessIDs);
            return widgetAccessIDs.SelectMany(id => found.Where(r => r.WidgetAccessID == id)).ToList();
        }

        /// <summary>
        /// widgetID, widgetName, widgetHeader, widgetHelp, returnTypeID, widgetModifierTypeName, widgetModifierTypeDisplayName, regionName, isActive, userToRoleFirstName, startDate, userToRoleLastName, endDate, userToRoleID, divisionID, userToRoleName name no column of WidgetAccess, so they filter nothing.
        /// </summary>
        public List<WidgetAccess> GetWidgetAccessSearch(int? widgetAccessID, int? widgetID, string widgetName, string widgetHeader, string widgetHelp, int? returnTypeID, string widgetModifierTypeName, string widgetModifierTypeDisplayName, string regionName, bool? isActive, string userToRoleFirstName, DateTime? startDate, string userToRoleLastName, DateTime? endDate, int? userToRoleID, int? divisionID, string userToRoleName)
        {
            return Search(new { widgetAccessID, widgetID, widgetName, widgetHeader, widgetHelp, returnTypeID, widgetModifierTypeName, widgetModifierTypeDisplayName, regionName, isActive, userToRoleFirstName, startDate, userToRoleLastName, endDate, userToRoleID, divisionID, userToRoleName });
        }
    }
}
