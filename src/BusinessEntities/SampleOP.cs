/*
 * Holds one OP sample record as plain get/set properties with no behavior; people and places are
 * free text, and CollectionDate and DeliveredDate are DateTime? values.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleOP
    {
        public string ActionRequired { get; set; }
        public string CollectedBy { get; set; }
        /// <summary>
        /// Nullable, and nothing here orders it against DeliveredDate.
        /// </summary>
        public DateTime? CollectionDate { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DeliverTo { get; set; }
        public string DeliveredBy { get; set; }
        public DateTime? DeliveredDate { get; set; }
        public int? Flags { get; set; }
        public string JobLocation { get; set; }
        /// <summary>
        /// JobLocation and JobLocationOther both exist as text; nothing here requires that only one
        /// of them is filled.
        /// </summary>
        public string JobLocationOther { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? MaterialSafetyDataID { get; set; }
        public string OperationType { get; set; }
        /// <summary>
        /// A plain string, not an ID, so it has no typed link to SampleCategory.SampleCategoryID.
        /// </summary>
        public string SampleCategory { get; set; }
        /// <summary>
        /// Non-nullable long and the only key here, so it reads 0 until assigned.
        /// </summary>
        public long SampleID { get; set; }
        public string SampleSummary { get; set; }
        public string SampleTiming { get; set; }
        public string SamplingType { get; set; }
        public string SubmittedBy { get; set; }
    }
}
