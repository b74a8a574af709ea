/*
 * Data holder for a named filter value attached, through a nullable ID, to a widget.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WidgetQueryFilter
    {
        public string FilterName { get; set; }
        public string FilterValue { get; set; }
        public int? WidgetID { get; set; }
        public int WidgetQueryFilterID { get; set; }
    }
}
