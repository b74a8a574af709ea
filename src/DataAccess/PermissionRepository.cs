/*
 * Gives typed reads of Permission records over the generic Repository base, keyed by
 * "PermissionID"; both methods return the base result unchanged.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PermissionRepository : Repository<Permission>
    {
        public PermissionRepository(string databaseName) : base(databaseName, "PermissionID")
        {
        }

        public List<Permission> GetAllFromPermission()
        {
            return GetAll();
        }

        public Permission GetPermissionByID(int permissionID)
        {
            return GetOne(permissionID);
        }
    }
}
