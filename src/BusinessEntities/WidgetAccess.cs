/*
 * Data holder carrying only the integer key of a widget access record.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WidgetAccess
    {
        public int WidgetAccessID { get; set; }
    }
}
