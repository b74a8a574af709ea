/*
 * Checks the XML-list lookup of spec elements where an enum value chooses the field to match, and
 * that empty text raises an exception instead of returning nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecElementDataControllerTests
    {
        public SpecElementDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheFieldTheEnumNamesAndRefusesEmptyText()
        {
            var controller = new SpecElementDataController();
            controller.InsertMany(new List<SpecElement> { new SpecElement { SpecID = 1 }, new SpecElement { SpecID = 2 }, new SpecElement { SpecID = 3 } });

            // Spec 2 is left out of the list, so its element must not be found.
            var found = controller.GetManyByIDs(Global.XMLStringBuilder("Ids", "SpecID", new List<string> { "1", "3" }), SpecElementGetMany.SpecID);

            Assert.Equal(new int?[] { 1, 3 }, found.Select(r => r.SpecID).OrderBy(i => i));
            // Assert.Throws demands the exact type, so this must be a plain Exception, not a
            // subclass.
            Assert.Throws<Exception>(() => controller.GetManyByIDs("", SpecElementGetMany.SpecID));
        }
    }
}
