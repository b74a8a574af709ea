using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStandard
    {
        public int JobStandardID { get; set; }
    }
}
