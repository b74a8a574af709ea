/*
 * Holds one MMT sample record as plain get/set properties with no logic of its own.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleMMT
    {
        public string ActionRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// MoistureContent and Weight are strings, so numeric use of them needs parsing by the
        /// caller.
        /// </summary>
        public string MoistureContent { get; set; }
        public string PackageComment { get; set; }
        public string PackageStatus { get; set; }
        public string SampleComment { get; set; }
        /// <summary>
        /// Non-nullable long and the only key here, so it reads 0 until assigned.
        /// </summary>
        public long SampleID { get; set; }
        public string Weight { get; set; }
        /// <summary>
        /// An int? beside the string Weight; nothing here checks that the two are set together.
        /// </summary>
        public int? WeightUnitID { get; set; }
    }
}
