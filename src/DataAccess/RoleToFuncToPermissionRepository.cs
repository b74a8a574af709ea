/*
 * Reads RoleToFuncToPermission rows through the generic Repository base, keyed on
 * RoleToFuncToPermissionID: the whole table, one row, or a role's rows.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class RoleToFuncToPermissionRepository : Repository<RoleToFuncToPermission>
    {
        public RoleToFuncToPermissionRepository(string databaseName) : base(databaseName, "RoleToFuncToPermissionID")
        {
        }

        public List<RoleToFuncToPermission> GetAllFromRoleToFuncToPermission()
        {
            return GetAll();
        }
    

        public RoleToFuncToPermission GetRoleToFuncToPermissionByRoleToFuncToPermissionID(int id)
        {
            return GetOne(id);
        }

        public List<RoleToFuncToPermission> GetRoleToFuncToPermissionByRoleID(int roleID)
        {
            // The member is named RoleID so that it matches the column; a role with no permissions
            // gives an empty list.
            return GetManyWhere(new { RoleID = roleID });
        }
}
}
