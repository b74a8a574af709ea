using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Status
    {
        public int StatusID { get; set; }
    }
}
