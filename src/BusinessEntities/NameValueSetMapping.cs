using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds a BelongsTo string with a nullable NameValueSetID, plus its own int ID.
    /// </summary>
    public class NameValueSetMapping
    {
        public string BelongsTo { get; set; }
        public int? NameValueSetID { get; set; }
        public int NameValueSetMappingID { get; set; }
    }
}
