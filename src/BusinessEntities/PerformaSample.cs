using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PerformaSample
    {
        public int PerformaSampleID { get; set; }
    }
}
