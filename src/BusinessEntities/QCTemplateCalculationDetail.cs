using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int identifier that reads 0 when first created.
    /// </summary>
    public class QCTemplateCalculationDetail
    {
        public int QCTemplateCalculationDetailID { get; set; }
    }
}
