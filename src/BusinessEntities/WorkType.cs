/*
 * Data holder carrying only the integer key of a work type.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkType
    {
        public int WorkTypeID { get; set; }
    }
}
