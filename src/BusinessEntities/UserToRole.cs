/*
 * Role link record; Active is a three-state bool? and DivisionID is short?, which needs a cast
 * from int.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class UserToRole
    {
        public bool? Active { get; set; }
        public short? DivisionID { get; set; }
        public int UserToRoleID { get; set; }
        public string UserToRoleName { get; set; }
    }
}
