/*
 * Checks that looking up parts by an XML list of values returns just the parts whose named column
 * holds one of those values.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PartDataControllerTests
    {
        public PartDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyPartsByFieldReturnsTheRecordsOfTheListedValues()
        {
            var controller = new PartDataController();
            foreach (var record in new[] { new Part { PartID = 1 }, new Part { PartID = 2 }, new Part { PartID = 3 } })
                controller.InsertOne(record);

            // The values 1 and 3 are passed as XML built by Global.XMLStringBuilder, and the last
            // argument names the column to match, so part 2 is expected to drop out.
            var found = controller.GetManyPartsByField(Global.XMLStringBuilder("Values", "PartID", new List<string> { "1", "3" }), "PartID");

            Assert.Equal(new[] { "1", "3" }, found.Select(r => r.PartID.ToString()).OrderBy(v => v));
        }
    }
}
