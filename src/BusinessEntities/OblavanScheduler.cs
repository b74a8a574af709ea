using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds its int ID and a nullable Active flag.
    /// </summary>
    public class OblavanScheduler
    {
        public bool? Active { get; set; }
        public int OblavanSchedulerID { get; set; }
    }
}
