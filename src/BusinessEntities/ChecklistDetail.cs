/*
 * Holds an Answer string for the question in QuestionID, which is int? like ChecklistQuestion's
 * key, tagged with BelongsTo and RecordID text.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ChecklistDetail
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public string Answer { get; set; }
        public string BelongsTo { get; set; }
        public int ChecklistDetailID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? QuestionID { get; set; }
        public string RecordID { get; set; }
    }
}
