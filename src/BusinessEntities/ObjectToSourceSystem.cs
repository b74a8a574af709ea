using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Maps a nullable long RecordID to a SourceSystemRecordID string under a nullable long
    /// SourceSystemID. Its string property is named BelongTo, unlike BelongsTo elsewhere.
    /// </summary>
    public class ObjectToSourceSystem
    {
        public string ActionRequired { get; set; }
        public string BelongTo { get; set; }
        public int ObjectToSourceSystemID { get; set; }
        public long? RecordID { get; set; }
        public long? SourceSystemID { get; set; }
        public string SourceSystemRecordID { get; set; }
    }
}
