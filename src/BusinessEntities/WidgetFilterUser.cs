using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WidgetFilterUser
    {
        public long WidgetFilterUserID { get; set; }
    }
}
