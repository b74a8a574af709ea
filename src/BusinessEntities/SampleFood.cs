/*
 * Holds one food sample record as plain get/set properties with no behavior; it carries no ID of
 * its own besides SampleID. Most fields are free text, and the bool? members keep null apart from
 * false.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleFood
    {
        public string ActionRequired { get; set; }
        public string Additives { get; set; }
        public string BSGrade { get; set; }
        /// <summary>
        /// BestBefore and ManufactureDate are DateTime?, so either may be null, and nothing here
        /// checks their order.
        /// </summary>
        public DateTime? BestBefore { get; set; }
        public string Brand { get; set; }
        public string CountryOfOrigin { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string Ingredients { get; set; }
        /// <summary>
        /// IsRegConformed, IsSigned and IsVegetarian each have three states: true, false, or null
        /// when never set.
        /// </summary>
        public bool? IsRegConformed { get; set; }
        public bool? IsSigned { get; set; }
        public bool? IsVegetarian { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public DateTime? ManufactureDate { get; set; }
        public string ModeOfPacking { get; set; }
        /// <summary>
        /// Stored as free text, like Ingredients and Additives, so any structure in it is left to
        /// the caller.
        /// </summary>
        public string Nutritions { get; set; }
        public string OtherInformation { get; set; }
        public string ReceiptCondition { get; set; }
        public string RegulationCategory { get; set; }
        public string RegulationNo { get; set; }
        public string Remarks { get; set; }
        public string SampleCondition { get; set; }
        /// <summary>
        /// Non-nullable long, so a new instance reads 0 until assigned.
        /// </summary>
        public long SampleID { get; set; }
        /// <summary>
        /// A bool?, so null here is distinct from false.
        /// </summary>
        public bool? SamplingByLab { get; set; }
        public string ScientificName { get; set; }
        public string SealCondition { get; set; }
        public string Standard { get; set; }
        public string TestRequested { get; set; }
    }
}
