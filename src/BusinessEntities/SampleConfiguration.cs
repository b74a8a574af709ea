using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleConfiguration
    {
        public int SampleConfigurationID { get; set; }
    }
}
