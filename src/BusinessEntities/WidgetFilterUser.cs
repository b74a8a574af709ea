/*
 * Data holder tying a user name and business unit to a filter value for a widget query filter,
 * keyed by a 64-bit integer.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WidgetFilterUser
    {
        public string BusinessUnitCode { get; set; }
        public string FilterValue { get; set; }
        public string UserName { get; set; }
        public long WidgetFilterUserID { get; set; }
        public int? WidgetQueryFilterID { get; set; }
    }
}
