using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries one int identifier, 0 on a new object, and nothing more.
    /// </summary>
    public class QCTemplate
    {
        public int QCTemplateID { get; set; }
    }
}
