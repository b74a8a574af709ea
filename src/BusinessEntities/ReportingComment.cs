/*
 * Holds one record's values in public auto-properties with no checks. ReportingCommentID is a long
 * and the only non-nullable member. RecordID and SecondRecordID are nullable longs set
 * independently. Comment and TranslatedComment are stored separately, and so are the two colour
 * strings, so changing one leaves its partner as it was.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ReportingComment
    {
        public string ActionRequired { get; set; }
        public string BelongsTo { get; set; }
        public string Comment { get; set; }
        public string CommentTitle { get; set; }
        public string Condition { get; set; }
        public string ConditionColour { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Efficiency { get; set; }
        public string Evaluation { get; set; }
        public string FinalConditionColour { get; set; }
        public int? Flags { get; set; }
        public int? ItemOrder { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public long? RecordID { get; set; }
        public long ReportingCommentID { get; set; }
        public long? SecondRecordID { get; set; }
        public string TranslatedComment { get; set; }
    }
}
