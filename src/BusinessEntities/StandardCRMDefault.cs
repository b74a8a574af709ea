using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardCRMDefault
    {
        public int StandardCRMDefaultID { get; set; }
    }
}
