/*
 * Holds a named checklist template. It keeps no question list; ChecklistTemplateToQuestion carries
 * template and question IDs of matching types.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ChecklistTemplate
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public int ChecklistTemplateID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string Name { get; set; }
    }
}
