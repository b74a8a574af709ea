using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds a single int key that reads 0 until a caller sets it.
    /// </summary>
    public class QCRuleSet
    {
        public int QCRuleSetID { get; set; }
    }
}
