using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Auto-property holder with ObjectXML text, Action and Type strings, a string RecordID and a
    /// nullable long ResultID, plus processing and response fields.
    /// </summary>
    public class OblavanIxverention
    {
        public string Action { get; set; }
        public string ActionRequired { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// This property's name matches its type, DateTime?, and it is kept separate from
        /// ProcessedOn.
        /// </summary>
        public DateTime? DateTime { get; set; }
        public int? Flags { get; set; }
        public int? ID { get; set; }
        public bool? IsIxverented { get; set; }
        public string ObjectXML { get; set; }
        public long OblavanIxverentionID { get; set; }
        public string ProcessedBy { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public string RecordID { get; set; }
        public string ResponseMessage { get; set; }
        public long? ResultID { get; set; }
        public string SourceSystemResponse { get; set; }
        public string Type { get; set; }
    }
}
