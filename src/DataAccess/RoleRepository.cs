using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class RoleRepository : Repository<Role>
    {
        public RoleRepository(string databaseName) : base(databaseName, "RoleID")
        {
        }

        public List<Role> GetAllFromRole()
        {
            return GetAll();
        }

        public Role GetRoleByRoleID(int roleID)
        {
            return GetOne(roleID);
        }

        /// <summary>
        /// arg1 (SearchInts[0]) is the role's id, as UserToRoleDataController.Search names that slot
        /// in the same layout.
        /// arg0, arg2, arg3, arg4, arg5, arg6, arg7, arg8 name no column of Role, so they filter nothing.
        /// </summary>
        public List<Role> GetRoleSearch(bool? arg0, int? arg1, int? arg2, string arg3, string arg4, int? arg5, int? arg6, string arg7, short? arg8)
        {
            return Search(new { arg0, RoleID = arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 });
        }
    }
}
