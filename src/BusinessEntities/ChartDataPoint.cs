/*
 * Holds one chart data point: a Value plus transformed, pre-treated, delta, pre-treated delta,
 * EWMA and z-score figures, all decimal?, along with outlier and rule-violation markers and links
 * to its result, sample, standard and chart data.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ChartDataPoint
    {
        /// <summary>
        /// AcceptanceReferenceValue is a string even though Value is decimal?, so comparing the two
        /// needs a parse.
        /// </summary>
        public string AcceptanceReferenceValue { get; set; }
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public long? ChartDataID { get; set; }
        public long ChartDataPointID { get; set; }
        public long? ChartSetID { get; set; }
        public int? ChartStatusID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? DataPointType { get; set; }
        /// <summary>
        /// Each of these decimal figures except ZscoreValue has a matching string field. Nothing
        /// here keeps the pairs in step, so a changed number leaves its text stale until that text
        /// is set as well.
        /// </summary>
        public decimal? DeltaValue { get; set; }
        public string Description { get; set; }
        public decimal? EWMAValue { get; set; }
        public int? Flags { get; set; }
        public string FormatedEWMAValue { get; set; }
        public string FormatedPreTreatedValue { get; set; }
        public string FormatedTransformedValue { get; set; }
        public string FormatedValue { get; set; }
        public string FormattedDeltaValue { get; set; }
        public string FormattedPreTreatedDeltaValue { get; set; }
        /// <summary>
        /// Being bool?, IsOutlier can be null as well as true or false.
        /// </summary>
        public bool? IsOutlier { get; set; }
        public decimal? LIMSVersion { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? ParentRecordID { get; set; }
        public decimal? PreTreatedDeltaValue { get; set; }
        public decimal? PreTreatedValue { get; set; }
        /// <summary>
        /// ResultID and SampleID are long?, while ParentRecordID is only int?.
        /// </summary>
        public long? ResultID { get; set; }
        public string RuleViolation { get; set; }
        public long? SampleID { get; set; }
        public int? Sequence { get; set; }
        public int? StandardID { get; set; }
        public string TestedBy { get; set; }
        public DateTime? TestedDateTime { get; set; }
        public decimal? TransformedValue { get; set; }
        public decimal? Value { get; set; }
        public int? ViolationFlags { get; set; }
        public int? ZoneTypeID { get; set; }
        public decimal? ZscoreValue { get; set; }
    }
}
