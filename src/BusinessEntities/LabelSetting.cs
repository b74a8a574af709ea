/*
 * Links a label type, report template, work type and location through nullable ints; a null
 * IsActive is distinct from false.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LabelSetting
    {
        public int? Flags { get; set; }
        public bool? IsActive { get; set; }
        public int LabelSettingID { get; set; }
        public int? LabelTypeID { get; set; }
        public int? LocationID { get; set; }
        public int? ReportTemplateID { get; set; }
        public int? WorkTypeID { get; set; }
    }
}
