/*
 * Holds one historical data profile: scope keys such as client, product, grade and scheme, plus
 * stored statistics and limit values. It also carries pilot settings. Every field but the key is
 * nullable, and nothing here derives one value from another.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class HistoricalData
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        /// <summary>
        /// Calculation is text kept beside EvaluatedResult, a decimal?; this class does not compute
        /// one from the other.
        /// </summary>
        public string Calculation { get; set; }
        public int? ClientID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? DepartmentID { get; set; }
        public short? DivisionID { get; set; }
        public string ElementName { get; set; }
        public decimal? EvaluatedResult { get; set; }
        public int? Flags { get; set; }
        public int? GradeID { get; set; }
        public long HistoricalDataID { get; set; }
        /// <summary>
        /// Nullable bool, so besides true and false it can record that the flag is unknown.
        /// </summary>
        public bool? IsPilotFirstSample { get; set; }
        /// <summary>
        /// LCL, UCL and their warning fields are each decimal? and can be absent independently.
        /// </summary>
        public decimal? LCL { get; set; }
        public decimal? LCLWarning { get; set; }
        public DateTime? LastPilotDate { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public decimal? MeanValue { get; set; }
        public string PilotFrequency { get; set; }
        public string PilotType { get; set; }
        public int? PreformedHeaderID { get; set; }
        /// <summary>
        /// PrepWeight is text, unlike the decimal statistics around it.
        /// </summary>
        public string PrepWeight { get; set; }
        public int? ProductID { get; set; }
        public string ProductSubCategory { get; set; }
        public decimal? STDDEV { get; set; }
        public int? SchemeID { get; set; }
        public decimal? TotalResult { get; set; }
        public decimal? UCL { get; set; }
        public decimal? UCLWarning { get; set; }
        public int? UnitID { get; set; }
    }
}
