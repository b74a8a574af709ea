/*
 * Gathers one result's values in public auto-properties with no logic, so whatever a caller sets
 * is kept as is. Several fields come with a formatted or Rep-prefixed counterpart, such as Entry,
 * FormatedEntry, RepEntry and RepFormatedEntry, and the class never derives one from another.
 * ResultID, JobID and Reportable are the only non-nullable members and read 0, 0 and false on a
 * new object.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Result
    {
        public string ActionRequired { get; set; }
        /// <summary>
        /// This list is null until assigned, so check it before iterating or adding. Its items
        /// carry an int ResultID like this class, but nothing here fills or checks that value.
        /// </summary>
        public List<ResultAdditionalUnit> AdditionalLimitList { get; set; }
        public bool? AllowNegatives { get; set; }
        public string AnalysisCode { get; set; }
        public string AppliedEquation { get; set; }
        public decimal? CatchWeight { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// DetectionLimit, MinDL, MaxDL and ResultIncrement are strings, so callers parse them
        /// before any numeric comparison.
        /// </summary>
        public string DetectionLimit { get; set; }
        public string DigestCode { get; set; }
        public string DisplayFormat { get; set; }
        public int? ElementID { get; set; }
        public string ElementName { get; set; }
        public string ElementSymbol { get; set; }
        /// <summary>
        /// Entry is the decimal value and FormatedEntry its text form. Setting one leaves the other
        /// untouched, so both must be written to stay consistent.
        /// </summary>
        public decimal? Entry { get; set; }
        public int? EquationID { get; set; }
        public string EquationText { get; set; }
        public int? Flags { get; set; }
        public string FormatedEntry { get; set; }
        public decimal? InstrumentRawData { get; set; }
        public string InstrumentRawDataUnit { get; set; }
        public long JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public string MaxDL { get; set; }
        public string MaxDLDisplay { get; set; }
        public string MinDL { get; set; }
        public string MinDLDisplay { get; set; }
        public int? OldResultID { get; set; }
        public int? OriginalUnitID { get; set; }
        public bool? PrintWorkSheet { get; set; }
        public string RepDetectionLimit { get; set; }
        /// <summary>
        /// The Rep-prefixed members form a second set beside Entry, DetectionLimit,
        /// SignificantFigure and UnitID. They are assigned separately and may differ from the first
        /// set.
        /// </summary>
        public decimal? RepEntry { get; set; }
        public string RepFormatedEntry { get; set; }
        public string RepReportedName { get; set; }
        public string RepResultIncrement { get; set; }
        public int? RepSignificantFigure { get; set; }
        public int? RepUnitID { get; set; }
        /// <summary>
        /// ReportOrder and WorksheetOrder are nullable shorts, so sorting on them needs a place for
        /// nulls.
        /// </summary>
        public short? ReportOrder { get; set; }
        /// <summary>
        /// Reportable is a plain bool, so a new Result is non-reportable until set. PrintWorkSheet
        /// is nullable and can stay unset.
        /// </summary>
        public bool Reportable { get; set; }
        public string ReportedFormat { get; set; }
        public string ReportedName { get; set; }
        public int? ReportedUnitID { get; set; }
        /// <summary>
        /// This is a second ResultAdditionalUnit list, also null until assigned. It shares no items
        /// with AdditionalLimitList unless a caller adds the same object to both.
        /// </summary>
        public List<ResultAdditionalUnit> ReportingSettingAdditionalUnitList { get; set; }
        public int ResultID { get; set; }
        public string ResultIncrement { get; set; }
        public long? SampleID { get; set; }
        public int? SignificantFigure { get; set; }
        public int? StandardID { get; set; }
        public int? StatusID { get; set; }
        public int? TestID { get; set; }
        public string Text { get; set; }
        public string WeightColumn { get; set; }
        public short? WorksheetOrder { get; set; }
    }
}
