using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds its int ID and a nullable NameKeyValueTypeID reference.
    /// </summary>
    public class NameValueSet
    {
        public int? NameKeyValueTypeID { get; set; }
        public int NameValueSetID { get; set; }
    }
}
