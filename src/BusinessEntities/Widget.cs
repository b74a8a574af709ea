/*
 * Data holder carrying only the integer key of a widget.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Widget
    {
        public int WidgetID { get; set; }
    }
}
