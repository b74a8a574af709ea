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
    }
}
