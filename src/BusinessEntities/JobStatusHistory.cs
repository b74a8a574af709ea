using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStatusHistory
    {
        public long JobStatusHistoryID { get; set; }
    }
}
