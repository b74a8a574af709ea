using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Mill
    {
        public int MillID { get; set; }
    }
}
