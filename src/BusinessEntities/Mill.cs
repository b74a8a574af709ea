using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds its int ID and a nullable long JobID.
    /// </summary>
    public class Mill
    {
        public long? JobID { get; set; }
        public int MillID { get; set; }
    }
}
