using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds its int ID and the nullable NameValueSetID it refers to.
    /// </summary>
    public class NameValueSetDetail
    {
        public int NameValueSetDetailID { get; set; }
        public int? NameValueSetID { get; set; }
    }
}
