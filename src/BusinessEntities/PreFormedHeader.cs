using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PreFormedHeader
    {
        public int PreFormedHeaderID { get; set; }
    }
}
