using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// One record per id found, in the order of the ids.
        /// </summary>
        public List<WidgetQueryFilter> GetWidgetQueryFilterByWidgetQueryFilterIDs(List<int> widgetQueryFilterIDs)
        {
            List<WidgetQueryFilter> found = GetManyIn("WidgetQueryFilterID", widgetQueryFilterIDs);
            return widgetQueryFilterIDs.SelectMany(id => found.Where(r => r.WidgetQueryFilterID == id)).ToList();
        }

        /// <summary>
        /// returnTypeID, description, capillaryAttribute, isActive, widgetHeader, startDate, widgetName, endDate, transactionModifiedUser, divisionID, divisionAltID name no column of WidgetQueryFilter, so they filter nothing.
        /// </summary>
        public List<WidgetQueryFilter> GetWidgetQueryFilterSearch(int? widgetQueryFilterID, int? returnTypeID, string description, string capillaryAttribute, string filterName, string filterValue, bool? isActive, string widgetHeader, DateTime? startDate, string widgetName, DateTime? endDate, int? transactionModifiedUser, int? divisionID, string divisionAltID)
        {
            return Search(new { widgetQueryFilterID, returnTypeID, description, capillaryAttribute, filterName, filterValue, isActive, widgetHeader, startDate, widgetName, endDate, transactionModifiedUser, divisionID, divisionAltID });
        }

        /// <summary>
        /// The widget's query filters, each FilterValue replaced by the value that the user saved
        /// for it in the business unit (WidgetFilterUser) where there is one.
        /// </summary>
        public List<WidgetQueryFilter> GetWidgetQueryFiltersByWidgetIDWithData(int widgetID, string userName, string businessUnitCode)
        {
            List<WidgetQueryFilter> filters = GetManyWhere(new { widgetID });
            var saved = Query<WidgetFilterUser>("SELECT * FROM " + Quote("WidgetFilterUser") + " WHERE " + Quote("UserName") + " = @userName AND "
                + Quote("BusinessUnitCode") + " = @businessUnitCode ORDER BY " + Quote("WidgetFilterUserID"), new { userName, businessUnitCode });
            foreach (WidgetQueryFilter filter in filters)
            {
                WidgetFilterUser value = saved.FirstOrDefault(s => s.WidgetQueryFilterID == filter.WidgetQueryFilterID);
                if (value != null)
                    filter.FilterValue = value.FilterValue;
            }
            return filters;
        }
    }
}
