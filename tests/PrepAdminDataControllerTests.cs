/*
 * Tests the prep admin lookups by location and by location plus prep key. Of the three entries,
 * the key Dry appears at both location 1 and location 2.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PrepAdminDataControllerTests
    {
        private readonly PrepAdminDataController prepAdmins = new PrepAdminDataController();

        public PrepAdminDataControllerTests()
        {
            Database.Fresh();
            prepAdmins.InsertMany(new List<PrepAdmin>
            {
                new PrepAdmin { LocationID = 1, PrepKey = "Dry" }, new PrepAdmin { LocationID = 1, PrepKey = "Crush" }, new PrepAdmin { LocationID = 2, PrepKey = "Dry" }
            });
        }

        [Fact]
        public void GetPrepAdminByLocationIDReturnsThoseOfTheLocation()
        {
            // Location 1 holds Crush and Dry. The keys are sorted because their order is not
            // asserted.
            Assert.Equal(new[] { "Crush", "Dry" }, prepAdmins.GetPrepAdminByLocationID(1).Select(p => p.PrepKey).OrderBy(k => k));
        }

        [Fact]
        public void ByLocationIDAndPrepKeyMatchesTheKeyAsGiven()
        {
            // Only Dry exists at location 2, so Dry gives one entry, while Crush, present only at
            // location 1, gives none.
            Assert.Single(prepAdmins.GetPrepAdminByLocationIDAndPrepKey(2, "Dry"));
            Assert.Empty(prepAdmins.GetPrepAdminByLocationIDAndPrepKey(2, "Crush"));
        }
    }
}
