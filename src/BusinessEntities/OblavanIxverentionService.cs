using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class OblavanIxverentionService
    {
        public long OblavanIxverentionServiceID { get; set; }
    }
}
