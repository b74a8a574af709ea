using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobDigest
    {
        public int JobDigestID { get; set; }
    }
}
