/*
 * Gives access to RoleToFunctionality rows through the generic Repository base, with
 * RoleToFunctionalityID as the key: the whole table, one row by key, or a search. Each method only
 * forwards its arguments, so all querying happens in the base class.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class RoleToFunctionalityRepository : Repository<RoleToFunctionality>
    {
        public RoleToFunctionalityRepository(string databaseName) : base(databaseName, "RoleToFunctionalityID")
        {
        }

        public List<RoleToFunctionality> GetAllFromRoleToFunctionality()
        {
            return GetAll();
        }

        public RoleToFunctionality GetRoleToFunctionalityByRoleToFunctionalityID(int roleToFunctionalityID)
        {
            return GetOne(roleToFunctionalityID);
        }

        /// <summary>
        /// functionalityID, roleID, categoriesID, groupsID, xCompanyID, xFunctionalityCode name no column of RoleToFunctionality, so they filter nothing.
        /// </summary>
        public List<RoleToFunctionality> GetRoleToFunctionalitySearch(int? functionalityID, int? roleID, int? roleToFunctionalityID, int? categoriesID, int? groupsID, int? xCompanyID, string xFunctionalityCode)
        {
            // Of these arguments, roleToFunctionalityID alone is left to narrow the rows, by the
            // key column.
            return Search(new { functionalityID, roleID, roleToFunctionalityID, categoriesID, groupsID, xCompanyID, xFunctionalityCode });
        }
    }
}
