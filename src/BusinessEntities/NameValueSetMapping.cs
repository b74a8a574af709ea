using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class NameValueSetMapping
    {
        public int NameValueSetMappingID { get; set; }
    }
}
