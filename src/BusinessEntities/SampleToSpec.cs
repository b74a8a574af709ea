/*
 * Holds a sample's link to a spec, including the spec name and job, as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleToSpec
    {
        public string ActionRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public long? JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public long? SampleID { get; set; }
        /// <summary>
        /// Non-nullable int, so it reads 0 until assigned, while SampleID and JobID are nullable.
        /// </summary>
        public int SpecID { get; set; }
        public string SpecName { get; set; }
    }
}
