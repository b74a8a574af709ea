/*
 * Checks that the user profile search filters on the profile ID set in the search object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class UserProfileDataControllerTests
    {
        private readonly UserProfileDataController controller = new UserProfileDataController();

        public UserProfileDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchFiltersTheId()
        {
            controller.InsertMany(new List<UserProfile> { new UserProfile(), new UserProfile(), new UserProfile() });
            var search = Records.EmptySearch();
            search.SearchBigInts[0] = 2;

            // Setting SearchBigInts[0] to 2 keeps only the second of the three profiles; the IDs
            // are longs.
            Assert.Equal(new long[] { 2 }, controller.Search(search).Select(u => u.UserProfileId));
        }
    }
}
