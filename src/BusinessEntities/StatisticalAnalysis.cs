/*
 * Stores many nullable decimal measures, several of them paired with a string evaluation property,
 * and computes none of them; each number and its verdict are set independently, so nothing here
 * keeps them consistent, and a null decimal means not set rather than zero.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StatisticalAnalysis
    {
        public string ADMREvaluation { get; set; }
        public decimal? ADMRValue { get; set; }
        public string ADRMSEvaluation { get; set; }
        public decimal? ADRMSValue { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// Three-state flag: true, false, or null when never set; a test written as Active == true
        /// treats null the same as false.
        /// </summary>
        public bool? Active { get; set; }
        public long? ChartDataID { get; set; }
        public long? ChartSetID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal? DFValue { get; set; }
        /// <summary>
        /// DataCount is int?, so a missing count stays null and is not read as zero.
        /// </summary>
        public int? DataCount { get; set; }
        public decimal? DeltaAverage { get; set; }
        public decimal? DeltaSigma { get; set; }
        public string Description { get; set; }
        public short? DivisionID { get; set; }
        public decimal? FCritical { get; set; }
        public string FEvaluation { get; set; }
        public decimal? FValue { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public decimal? Mean { get; set; }
        public decimal? PRValue { get; set; }
        public decimal? Repeatability { get; set; }
        public decimal? Reproducibility { get; set; }
        public decimal? SigmaRMS { get; set; }
        public decimal? SitePrecision { get; set; }
        /// <summary>
        /// The key is long, as are ChartDataID and ChartSetID, so ids from int-typed siblings widen
        /// implicitly, while the reverse needs a cast.
        /// </summary>
        public long StatisticalAnalysisID { get; set; }
        public int? StatusID { get; set; }
        public decimal? TCritical { get; set; }
        public string TEvaluation { get; set; }
        public decimal? TPIValue { get; set; }
        public string TPIevaluation { get; set; }
        public decimal? TValue { get; set; }
        public decimal? XtwoActual { get; set; }
        public string XtwoActualEvaluation { get; set; }
        public decimal? XtwoCritical { get; set; }
    }
}
