using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecElementLimit
    {
        public int SpecElementLimitID { get; set; }
    }
}
