/*
 * Holds a link from a sample and a job to a cross-standard calculation template as plain
 * properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SamplesJobCrossStandardCalculation
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// CrossStandardCalculationTemplateID, JobID and SampleID are all long?, so any of them can
        /// be null.
        /// </summary>
        public long? CrossStandardCalculationTemplateID { get; set; }
        public int? Flags { get; set; }
        public long? JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public long? SampleID { get; set; }
        /// <summary>
        /// Non-nullable long, so it reads 0 until assigned.
        /// </summary>
        public long SamplesJobCrossStandardCalculationID { get; set; }
    }
}
