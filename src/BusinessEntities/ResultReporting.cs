using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ResultReporting
    {
        public long? JobID { get; set; }
        public int? ResultID { get; set; }
        public int ResultReportingID { get; set; }
        public long? SampleID { get; set; }
    }
}
