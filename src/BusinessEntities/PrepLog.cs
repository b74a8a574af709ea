using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PrepLog
    {
        public int PrepLogID { get; set; }
    }
}
