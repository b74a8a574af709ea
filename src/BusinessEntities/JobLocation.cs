/*
 * Links an optional job key to an optional location key.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobLocation
    {
        public long? JobID { get; set; }
        public int JobLocationID { get; set; }
        public int? LocationID { get; set; }
    }
}
