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
        /// locationID, roleID, transactionModifiedUser, data, ldapAuthenticationTypeID, supervisor, userToRoleSecurityID, userNTUserID name no column of UserToRole, so they filter nothing.
        /// </summary>
        public List<UserToRole> GetUserToRoleSearch(bool? active, int? userToRoleID, int? locationID, string userToRoleName, int? roleID, int? transactionModifiedUser, string data, int? ldapAuthenticationTypeID, short? divisionID, bool? supervisor, int? userToRoleSecurityID, string userNTUserID)
        {
            return Search(new { active, userToRoleID, locationID, userToRoleName, roleID, transactionModifiedUser, data, ldapAuthenticationTypeID, divisionID, supervisor, userToRoleSecurityID, userNTUserID });
        }

        public UserToRole GetUserToRoleByUserToRole(int userToRoleID)
        {
            return GetOne(userToRoleID);
        }

        /// <summary>
        /// The first record with the user name, within the division when one is given.
        /// </summary>
        public UserToRole GetUserToRoleByUserName(short? divisionID, string userToRoleName)
        {
            return divisionID == null ? GetOneWhere(new { userToRoleName }) : GetOneWhere(new { divisionID, userToRoleName });
        }
    }
}
