using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds only an int key, which defaults to 0 until assigned.
    /// </summary>
    public class QCTemplateCalculation
    {
        public int QCTemplateCalculationID { get; set; }
    }
}
