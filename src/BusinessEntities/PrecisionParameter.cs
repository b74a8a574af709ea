/*
 * Holds one set of values as public auto-properties with no logic or checks, so any mix of values
 * is accepted, all nulls included. PrecisionParameterID is the sole non-nullable member and reads
 * 0 on a new object. Every other member reads null until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PrecisionParameter
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string BelongsTo { get; set; }
        public string Caption { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? DataType { get; set; }
        public short? DivisionID { get; set; }
        public int? EntryType { get; set; }
        public string FieldValue { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? ListSource { get; set; }
        public int? LocationID { get; set; }
        public string Name { get; set; }
        public int? ParentPrecisionParameterID { get; set; }
        public long PrecisionParameterID { get; set; }
        /// <summary>
        /// RecordID is kept as text here, not as a number.
        /// </summary>
        public string RecordID { get; set; }
        public int? Sequence { get; set; }
    }
}
