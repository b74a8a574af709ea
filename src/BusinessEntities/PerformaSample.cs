using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds its int ID and the nullable PerformaID it refers to.
    /// </summary>
    public class PerformaSample
    {
        public int? PerformaID { get; set; }
        public int PerformaSampleID { get; set; }
    }
}
