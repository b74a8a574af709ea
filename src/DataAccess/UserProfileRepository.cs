/*
 * Reads UserProfile records through the Repository base, keyed on UserProfileId, offering
 * list-all, fetch-by-id and a filter search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class UserProfileRepository : Repository<UserProfile>
    {
        public UserProfileRepository(string databaseName) : base(databaseName, "UserProfileId")
        {
        }

        public List<UserProfile> GetAllFromUserProfile()
        {
            return GetAll();
        }

        public UserProfile GetUserProfileByUserProfileId(long userProfileId)
        {
            return GetOne(userProfileId);
        }

        /// <summary>
        /// arg1, arg2, arg3, arg4, arg5 name no column of UserProfile, so they filter nothing.
        /// </summary>
        public List<UserProfile> GetUserProfileSearch(long? arg0, string arg1, string arg2, int? arg3, int? arg4, string arg5)
        {
            // arg0 is renamed to UserProfileId so its key carries the column's name; the other
            // arguments keep their own names as keys.
            return Search(new { UserProfileId = arg0, arg1, arg2, arg3, arg4, arg5 });
        }
    }
}
