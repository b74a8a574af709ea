using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SamplePrepSize
    {
        public int SamplePrepSizeID { get; set; }
    }
}
