using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class NameValueSet
    {
        public int NameValueSetID { get; set; }
    }
}
