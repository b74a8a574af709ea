using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds one int key, 0 by default, and no other values.
    /// </summary>
    public class QCRuleMethod
    {
        public int QCRuleMethodID { get; set; }
    }
}
