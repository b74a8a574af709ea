/*
 * Checks the user-to-role lookups by user name, with and without a division, and how each treats
 * null, empty and blank names. Each test saves the same four records through SaveUsers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class UserToRoleDataControllerTests
    {
        private readonly UserToRoleDataController controller = new UserToRoleDataController();

        public UserToRoleDataControllerTests()
        {
            Database.Fresh();
        }

        private void SaveUsers()
        {
            // IDs 1 to 4 follow this order: ann active in divisions 1 and 2, ann inactive in
            // division 3, and bob active in division 1.
            controller.InsertMany(new List<UserToRole>
            {
                new UserToRole { UserToRoleName = "ann", DivisionID = 1, Active = true },
                new UserToRole { UserToRoleName = "ann", DivisionID = 2, Active = true },
                new UserToRole { UserToRoleName = "ann", DivisionID = 3, Active = false },
                new UserToRole { UserToRoleName = "bob", DivisionID = 1, Active = true }
            });
        }

        [Fact]
        public void GetOneByStringFindsTheUserInTheDivision()
        {
            SaveUsers();

            // Ann in division 2 is record 2.
            Assert.Equal(2, controller.GetOneByString(2, "ann").UserToRoleID);
            // Bob has no record in division 2, so the result is null.
            Assert.Null(controller.GetOneByString(2, "bob"));
            // A name made only of a space throws exactly Exception.
            Assert.Throws<Exception>(() => controller.GetOneByString(1, " "));
        }

        [Fact]
        public void GetByUserNameWithoutDivisionTakesTheFirstAndRejectsNullOnly()
        {
            SaveUsers();

            // Without a division, bob's only record, 4, is found.
            Assert.Equal(4, controller.GetByUserName(null, "bob").UserToRoleID);
            // Division 1 picks ann's record 1 over her other records.
            Assert.Equal(1, controller.GetByUserName(1, "ann").UserToRoleID);
            // An empty name gives null; only a null name throws.
            Assert.Null(controller.GetByUserName(null, ""));
            Assert.Throws<Exception>(() => controller.GetByUserName(null, null));
        }

        [Fact]
        public void GetAllByUserNameReturnsTheActiveRecordsOfTheName()
        {
            SaveUsers();

            // Ann's active records 1 and 2 come back, and record 3 is left out because it is
            // inactive.
            Assert.Equal(new[] { 1, 2 }, controller.GetAllByUserName("ann").Select(u => u.UserToRoleID));
            // An empty name throws here, unlike with GetByUserName.
            Assert.Throws<Exception>(() => controller.GetAllByUserName(""));
        }
    }
}
