using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ResultHistory
    {
        public long ResultID { get; set; }
    }
}
