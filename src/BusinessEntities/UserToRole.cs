using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class UserToRole
    {
        public int UserToRoleID { get; set; }
    }
}
