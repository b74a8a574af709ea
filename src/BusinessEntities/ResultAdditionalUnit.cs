/*
 * Holds one item's values in public auto-properties with no logic. ResultAdditionalUnitID and
 * ResultID are non-nullable ints, so a new item reads ResultID 0 until a caller sets it. Entry and
 * FormatedEntry are stored separately and never derived from each other.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ResultAdditionalUnit
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public bool? Apply { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DisplayFormat { get; set; }
        public decimal? Entry { get; set; }
        public int? Flags { get; set; }
        public string FormatedEntry { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string MaxDL { get; set; }
        public string MaxDLDisplay { get; set; }
        public string MinDL { get; set; }
        public string MinDLDisplay { get; set; }
        public string Name { get; set; }
        public int ResultAdditionalUnitID { get; set; }
        public int ResultID { get; set; }
        public int? UnitID { get; set; }
    }
}
