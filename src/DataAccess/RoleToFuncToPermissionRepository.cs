using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class RoleToFuncToPermissionRepository : Repository<RoleToFuncToPermission>
    {
        public RoleToFuncToPermissionRepository(string databaseName) : base(databaseName, "FunctionalityToPermissionID")
        {
        }

        public List<RoleToFuncToPermission> GetAllFromRoleToFuncToPermission()
        {
            return GetAll();
        }
    

        /// <summary>
        /// The record's id is its FunctionalityToPermissionID.
        /// </summary>
        public RoleToFuncToPermission GetRoleToFuncToPermissionByRoleToFuncToPermissionID(int id)
        {
            return GetOne(id);
        }

        public List<RoleToFuncToPermission> GetRoleToFuncToPermissionByRoleID(int roleID)
        {
            return GetManyWhere(new { RoleID = roleID });
        }
}
}
