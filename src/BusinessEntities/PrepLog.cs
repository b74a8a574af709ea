/*
 * Holds an int key and a nullable long JobID, nothing more.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PrepLog
    {
        public long? JobID { get; set; }
        public int PrepLogID { get; set; }
    }
}
