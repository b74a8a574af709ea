/*
 * Forwards FunctionalityToPermission reads to the generic repository: all rows, one row by its
 * key, or the rows that GetManyWhere returns for one functionID value.
 */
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

        public FunctionalityToPermission GetFunctionalityToPermissionByID(int functionalityToPermissionID)
        {
            return GetOne(functionalityToPermissionID);
        }

        public List<FunctionalityToPermission> GetFunctionalityToPermissionByFunctionID(int functionID)
        {
            // The object has a single property, functionID, copied from the parameter name.
            return GetManyWhere(new { functionID });
        }
    }
}
