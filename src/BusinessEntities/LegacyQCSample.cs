using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LegacyQCSample
    {
        public int LegacyQCSampleID { get; set; }
    }
}
