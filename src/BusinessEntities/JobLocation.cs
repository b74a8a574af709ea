using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobLocation
    {
        public int JobLocationID { get; set; }
    }
}
