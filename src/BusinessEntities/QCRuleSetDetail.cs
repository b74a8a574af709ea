using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds its own int key and a nullable QCRuleSetID, nothing else.
    /// </summary>
    public class QCRuleSetDetail
    {
        public int QCRuleSetDetailID { get; set; }
        public int? QCRuleSetID { get; set; }
    }
}
