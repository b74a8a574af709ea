/*
 * Describes a control limit template as a flat set of settable properties; rule templates carry
 * its long key in their own ControlLimitTemplateID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ControlLimitTemplate
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        /// <summary>
        /// Non-nullable, so an unsaved template reads 0 here rather than null.
        /// </summary>
        public long ControlLimitTemplateID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public string Name { get; set; }
        public int? SQCChartType { get; set; }
        public int? SQCLimitTypeID { get; set; }
    }
}
