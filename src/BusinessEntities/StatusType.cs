using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StatusType
    {
        public int StatusTypeID { get; set; }
    }
}
