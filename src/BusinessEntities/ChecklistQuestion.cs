/*
 * Holds one checklist question's text, optionally scoped by a short? DivisionID, which fits values
 * from -32768 to 32767.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ChecklistQuestion
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public int ChecklistQuestionID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string Question { get; set; }
    }
}
