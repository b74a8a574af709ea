/*
 * Checks the enum-driven XML lookup of spec element rules by SpecID and that empty text is refused
 * with an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecElementRuleDataControllerTests
    {
        public SpecElementRuleDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheFieldTheEnumNamesAndRefusesEmptyText()
        {
            var controller = new SpecElementRuleDataController();
            controller.InsertMany(new List<SpecElementRule> { new SpecElementRule { SpecID = 1 }, new SpecElementRule { SpecID = 2 }, new SpecElementRule { SpecID = 3 } });

            // The list holds 1 and 3, so the rule for spec 2 must be left out.
            var found = controller.GetManyByIDs(Global.XMLStringBuilder("Ids", "SpecID", new List<string> { "1", "3" }), SpecElementRuleGetMany.SpecID);

            Assert.Equal(new int?[] { 1, 3 }, found.Select(r => r.SpecID).OrderBy(i => i));
            // Assert.Throws matches the exact type Exception only.
            Assert.Throws<Exception>(() => controller.GetManyByIDs("", SpecElementRuleGetMany.SpecID));
        }
    }
}
