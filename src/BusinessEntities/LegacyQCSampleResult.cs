using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LegacyQCSampleResult
    {
        public int LegacyQCSampleResultID { get; set; }
    }
}
