using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class UserToRoleRepository : Repository<UserToRole>
    {
        public UserToRoleRepository(string databaseName) : base(databaseName, "UserToRoleID")
        {
        }

        public List<UserToRole> GetAllFromUserToRole()
        {
            return GetAll();
        }

        /// <summary>
        /// isActive, locationID, userToRoleName, roleID, transactionModifiedUser, data, ldapAuthenticationTypeID, divisionID, supervisor, userToRoleSecurityID, userNTUserID name no column of UserToRole, so they filter nothing.
        /// </summary>
        public List<UserToRole> GetUserToRoleSearch(bool? isActive, int? userToRoleID, int? locationID, string userToRoleName, int? roleID, int? transactionModifiedUser, string data, int? ldapAuthenticationTypeID, short? divisionID, bool? supervisor, int? userToRoleSecurityID, string userNTUserID)
        {
            return Search(new { isActive, userToRoleID, locationID, userToRoleName, roleID, transactionModifiedUser, data, ldapAuthenticationTypeID, divisionID, supervisor, userToRoleSecurityID, userNTUserID });
        }
    }
}
