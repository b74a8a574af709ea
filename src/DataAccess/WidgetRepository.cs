using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WidgetRepository : Repository<Widget>
    {
        public WidgetRepository(string databaseName) : base(databaseName, "WidgetID")
        {
        }

        public List<Widget> GetAllFromWidget()
        {
            return GetAll();
        }

        public Widget GetWidgetByWidgetID(int widgetID)
        {
            return GetOne(widgetID);
        }

        /// <summary>
        /// One record per id found, in the order of the ids.
        /// </summary>
        public List<Widget> GetWidgetByWidgetIDs(List<int> widgetIDs)
        {
            List<Widget> found = GetManyIn("WidgetID", widgetIDs);
            return widgetIDs.SelectMany(id => found.Where(r => r.WidgetID == id)).ToList();
        }

        /// <summary>
        /// widgetName, widgetHeader, widgetHelp, widgetGroup, returnTypeID, transactionModifiedUser, isActive, widgetModifierTypeID, needUpdate, widgetModifierTypeName, startDate, widgetModifierTypeDisplayName, endDate, siteID, locationID, widgetPackageName name no column of Widget, so they filter nothing.
        /// </summary>
        public List<Widget> GetWidgetSearch(int? widgetID, string widgetName, string widgetHeader, string widgetHelp, byte? widgetGroup, int? returnTypeID, int? transactionModifiedUser, bool? isActive, int? widgetModifierTypeID, bool? needUpdate, string widgetModifierTypeName, DateTime? startDate, string widgetModifierTypeDisplayName, DateTime? endDate, int? siteID, int? locationID, string widgetPackageName)
        {
            return Search(new { widgetID, widgetName, widgetHeader, widgetHelp, widgetGroup, returnTypeID, transactionModifiedUser, isActive, widgetModifierTypeID, needUpdate, widgetModifierTypeName, startDate, widgetModifierTypeDisplayName, endDate, siteID, locationID, widgetPackageName });
        }
    }
}
