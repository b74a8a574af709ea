using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Job
    {
        public int DivisionID { get; set; }
        public long JobID { get; set; }
        public int? PrebookSummaryOrder { get; set; }
    }
}
