using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SamplePrepType
    {
        public int SamplePrepTypeID { get; set; }
    }
}
