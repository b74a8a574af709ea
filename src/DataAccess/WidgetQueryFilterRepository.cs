using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WidgetQueryFilterRepository : Repository<WidgetQueryFilter>
    {
        public WidgetQueryFilterRepository(string databaseName) : base(databaseName, "WidgetQueryFilterID")
        {
        }

        public List<WidgetQueryFilter> GetAllFromWidgetQueryFilter()
        {
            return GetAll();
        }

        public WidgetQueryFilter GetWidgetQueryFilterByWidgetQueryFilterID(int widgetQueryFilterID)
        {
            return GetOne(widgetQueryFilterID);
        }

        public List<WidgetQueryFilter> GetWidgetQueryFilterByWidgetQueryFilterIDs(List<int> widgetQueryFilterIDs)
        {
            return GetManyIn("WidgetQueryFilterID", widgetQueryFilterIDs);
        }

        /// <summary>
        /// returnTypeID, description, capillaryAttribute, filterName, filterValue, isActive, widgetHeader, startDate, widgetName, endDate, transactionModifiedUser, divisionID, divisionAltID name no column of WidgetQueryFilter, so they filter nothing.
        /// </summary>
        public List<WidgetQueryFilter> GetWidgetQueryFilterSearch(int? widgetQueryFilterID, int? returnTypeID, string description, string capillaryAttribute, string filterName, string filterValue, bool? isActive, string widgetHeader, DateTime? startDate, string widgetName, DateTime? endDate, int? transactionModifiedUser, int? divisionID, string divisionAltID)
        {
            return Search(new { widgetQueryFilterID, returnTypeID, description, capillaryAttribute, filterName, filterValue, isActive, widgetHeader, startDate, widgetName, endDate, transactionModifiedUser, divisionID, divisionAltID });
        }
    }
}
