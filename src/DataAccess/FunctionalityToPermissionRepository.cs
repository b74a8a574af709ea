using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FunctionalityToPermissionRepository : Repository<FunctionalityToPermission>
    {
        public FunctionalityToPermissionRepository(string databaseName) : base(databaseName, "FunctionalityToPermissionID")
        {
        }

        public List<FunctionalityToPermission> GetAllFromFunctionalityToPermission()
        {
            return GetAll();
        }
    }
}
