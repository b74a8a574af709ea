using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries only an int identifier, defaulting to 0 on construction.
    /// </summary>
    public class QCRuleMethodDetail
    {
        public int QCRuleMethodDetailID { get; set; }
    }
}
