/*
 * Captures a past standard result: job and sample names, result ID, the reported entry as both a
 * decimal and a formatted string, its unit, a converted value string, standard ID and creation
 * time.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStandardHistory
    {
        public string ConvertedResultValue { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string JobName { get; set; }
        public int JobStandardHistoryID { get; set; }
        public string ReportedFormattedEntry { get; set; }
        public decimal? ReportedResultEntry { get; set; }
        public int? ReportedResultUnitID { get; set; }
        public long? ResultID { get; set; }
        public string SampleName { get; set; }
        public int? StandardCRMID { get; set; }
    }
}
