/*
 * Checks that limit records are found by an XML list of SpecElementID values, with the field
 * chosen by the enum, and that empty list text throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecElementLimitDataControllerTests
    {
        public SpecElementLimitDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheFieldTheEnumNamesAndRefusesEmptyText()
        {
            var controller = new SpecElementLimitDataController();
            controller.InsertMany(new List<SpecElementLimit> { new SpecElementLimit { SpecElementID = 1 }, new SpecElementLimit { SpecElementID = 2 }, new SpecElementLimit { SpecElementID = 3 } });

            // IDs 1 and 3 are listed, so the record for 2 must be skipped.
            var found = controller.GetManyByIDs(Global.XMLStringBuilder("Ids", "SpecElementID", new List<string> { "1", "3" }), SpecElementLimitGetMany.SpecElementID);

            Assert.Equal(new int?[] { 1, 3 }, found.Select(r => r.SpecElementID).OrderBy(i => i));
            // The exact type Exception is required; a derived exception would fail Assert.Throws.
            Assert.Throws<Exception>(() => controller.GetManyByIDs("", SpecElementLimitGetMany.SpecElementID));
        }
    }
}
