using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds its int ID with nullable LocationID and SchemeID references.
    /// </summary>
    public class Performa
    {
        public int? LocationID { get; set; }
        public int PerformaID { get; set; }
        public int? SchemeID { get; set; }
    }
}
