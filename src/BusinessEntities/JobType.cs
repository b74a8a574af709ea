using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobType
    {
        public int JobTypeID { get; set; }
    }
}
