/*
 * Per-element settings stored as plain properties; JobID and Reported are non-nullable, so a fresh
 * instance reads job zero and Reported false, while PrintWorkSheet can also be null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SuiteInclusionExclusionElement
    {
        public string DisplayFormat { get; set; }
        public string ElementSymbol { get; set; }
        public long JobID { get; set; }
        /// <summary>
        /// Detection limits and their display forms are strings, so numeric comparison needs
        /// parsing first.
        /// </summary>
        public string MaxDL { get; set; }
        public string MaxDLDisplay { get; set; }
        public string MinDL { get; set; }
        public string MinDLDisplay { get; set; }
        public bool? PrintWorkSheet { get; set; }
        public bool Reported { get; set; }
        public string ReportedDisplayFormat { get; set; }
        public string ReportedName { get; set; }
        public int? ReportedUnitID { get; set; }
        public short? ReportOrder { get; set; }
        public int? SchemeID { get; set; }
        public int SuiteInclusionExclusionElementID { get; set; }
        public int? UnitID { get; set; }
    }
}
