using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class OblavanScheduler
    {
        public int OblavanSchedulerID { get; set; }
    }
}
