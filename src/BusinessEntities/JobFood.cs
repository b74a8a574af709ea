/*
 * Food details for a job keyed by a non-nullable long JobID: consignment code and grade, brand,
 * processor, destination country, registration, seal and serial numbers, package detail, case and
 * container totals, and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobFood
    {
        public string ActionRequired { get; set; }
        public string Brand { get; set; }
        public string ConsignmentCode { get; set; }
        public string ConsignmentGrade { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DestinationCountry { get; set; }
        public int? Flags { get; set; }
        public long JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string PackageDetail { get; set; }
        public string Processor { get; set; }
        public string ProcessorDetail { get; set; }
        public string RegistrationNo { get; set; }
        public string SealNo { get; set; }
        public string SerialNo { get; set; }
        /// <summary>
        /// Both totals are nullable ints, so null means not recorded, which is distinct from zero.
        /// </summary>
        public int? TotalCases { get; set; }
        public int? TotalContainer { get; set; }
    }
}
