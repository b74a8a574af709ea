using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LimitCode
    {
        public int LimitCodeID { get; set; }
    }
}
