using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds its int ID and the nullable NormaliseSetID it refers to.
    /// </summary>
    public class NormaliseSetDetail
    {
        public int NormaliseSetDetailID { get; set; }
        public int? NormaliseSetID { get; set; }
    }
}
