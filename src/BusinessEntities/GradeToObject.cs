/*
 * Attaches a grade to some record through BelongsTo and RecordID, with a name, one value and audit
 * fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class GradeToObject
    {
        public string ActionRequired { get; set; }
        public string BelongsTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public int? GradeID { get; set; }
        public long GradeToObjectID { get; set; }
        public string GradeToObjectName { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// RecordID is long? here, whereas HazardObject and others keep it as a string.
        /// </summary>
        public long? RecordID { get; set; }
        public string Value1 { get; set; }
    }
}
