/*
 * Holds a long key and an optional long job key only.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStatusHistory
    {
        public long? JobID { get; set; }
        public long JobStatusHistoryID { get; set; }
    }
}
