using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds its int ID and the nullable PerformaID it refers to.
    /// </summary>
    public class PerformaElement
    {
        public int? PerformaID { get; set; }
        public int PerformaElementID { get; set; }
    }
}
