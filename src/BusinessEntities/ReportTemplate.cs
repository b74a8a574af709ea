using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries only an int key, defaulting to 0 on a new object.
    /// </summary>
    public class ReportTemplate
    {
        public int ReportTemplateID { get; set; }
    }
}
