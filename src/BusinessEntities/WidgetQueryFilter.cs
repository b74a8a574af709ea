using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WidgetQueryFilter
    {
        public int WidgetQueryFilterID { get; set; }
    }
}
