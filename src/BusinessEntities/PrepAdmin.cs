using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PrepAdmin
    {
        public int PrepAdminID { get; set; }
    }
}
