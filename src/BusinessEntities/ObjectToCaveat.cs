using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Auto-property holder linking a caveat, by nullable CaveatID, to a BelongsTo and RecordID
    /// pair. It carries the caveat text, a SequenceNo, a JSONData string and an optional JobID.
    /// </summary>
    public class ObjectToCaveat
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string BelongsTo { get; set; }
        public int? CaveatID { get; set; }
        public string CaveatText { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// JSONData is kept as raw text; nothing here parses or validates it.
        /// </summary>
        public string JSONData { get; set; }
        public long? JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public int ObjectToCaveatID { get; set; }
        public string RecordID { get; set; }
        public int? SequenceNo { get; set; }
    }
}
