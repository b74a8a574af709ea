using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds one int key, 0 by default, with no other members.
    /// </summary>
    public class QCTemplateDetail
    {
        public int QCTemplateDetailID { get; set; }
    }
}
