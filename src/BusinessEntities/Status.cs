/*
 * StatusID is non-nullable; LocationID and StatusTypeID may be null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Status
    {
        public int? LocationID { get; set; }
        public int StatusID { get; set; }
        public int? StatusTypeID { get; set; }
    }
}
