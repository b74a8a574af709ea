using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Auto-property holder for a message record carrying ObjectXML text with Object_Type,
    /// Object_Key and Object_Action strings, a DestinationSystem and a MessageType. Processing is
    /// recorded through ProcessedBy, ProcessedOn, ResponseMessage and a nullable IsIxverented flag,
    /// alongside a long RecordID and SourceSystemID.
    /// </summary>
    public class OblavanFlexIxverention
    {
        public string ActionRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DestinationSystem { get; set; }
        public int? Flags { get; set; }
        public bool? IsIxverented { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public string MessageType { get; set; }
        public string ObjectXML { get; set; }
        public string Object_Action { get; set; }
        public string Object_Key { get; set; }
        public string Object_Type { get; set; }
        public long OblavanFlexIxverentionID { get; set; }
        public string ProcessedBy { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public long? RecordID { get; set; }
        public string ResponseMessage { get; set; }
        /// <summary>
        /// RetryCounter is a nullable int, so readers must treat null separately from zero; nothing
        /// here caps it.
        /// </summary>
        public int? RetryCounter { get; set; }
        public long? SourceSystemID { get; set; }
    }
}
