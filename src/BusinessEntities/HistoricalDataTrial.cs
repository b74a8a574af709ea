/*
 * Holds stored trial aggregates for a historical data profile: counts, extremes, mean, deviation,
 * outliers and result dates.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class HistoricalDataTrial
    {
        public string ActionRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? FirstResultDate { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// Long?, the same type as HistoricalData's key.
        /// </summary>
        public long? HistoricalDataID { get; set; }
        public long HistoricalDataTrialID { get; set; }
        public int? JobTypeID { get; set; }
        public DateTime? LastResultDate { get; set; }
        public decimal? MaxOutlier { get; set; }
        public decimal? MaxResult { get; set; }
        public decimal? Mean { get; set; }
        public decimal? MinOutlier { get; set; }
        public decimal? MinResult { get; set; }
        /// <summary>
        /// NoOfTrial is int? and the aggregates are decimal?; none is computed here, only stored.
        /// </summary>
        public int? NoOfTrial { get; set; }
        public decimal? STDDev { get; set; }
        public decimal? TotalOutlier { get; set; }
        public decimal? TotalResult { get; set; }
    }
}
