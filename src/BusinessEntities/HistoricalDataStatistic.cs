/*
 * Holds one result entry recorded against a historical data profile, in numeric, formatted and
 * converted forms. It also keeps the original and reported unit keys.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class HistoricalDataStatistic
    {
        public string ActionRequired { get; set; }
        public string ConvertedEntry { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// Long?, the same type as HistoricalData's key, so several statistic rows can carry the
        /// same parent value.
        /// </summary>
        public long? HistoricalDataID { get; set; }
        public long HistoricalDataStatisticID { get; set; }
        public string JobName { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// ResultEntry is the decimal value, and the formatted and converted forms are separate
        /// strings kept beside it.
        /// </summary>
        public decimal? ResultEntry { get; set; }
        public string ResultFormatedEntry { get; set; }
        public long? ResultID { get; set; }
        /// <summary>
        /// Spelled ResultOrignalUnitID, so code reaching it by name needs this exact spelling.
        /// </summary>
        public int? ResultOrignalUnitID { get; set; }
        public string ResultRepFormatedEntry { get; set; }
        public int? ResultReportedUnitID { get; set; }
        public string SampleName { get; set; }
    }
}
