using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds a single int identifier, 0 by default, and nothing else.
    /// </summary>
    public class ReportExportTemplateType
    {
        public int ReportExportTemplateTypeID { get; set; }
    }
}
