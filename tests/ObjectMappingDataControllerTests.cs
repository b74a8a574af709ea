/*
 * Tests that object mappings are found by matching a field against an XML list of values.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ObjectMappingDataControllerTests
    {
        public ObjectMappingDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyObjectMappingsByFieldReturnsTheRecordsOfTheListedValues()
        {
            var controller = new ObjectMappingDataController();
            // The IDs are set explicitly on each row before InsertOne.
            foreach (var record in new[] { new ObjectMapping { ObjectMappingID = 1 }, new ObjectMapping { ObjectMappingID = 2 }, new ObjectMapping { ObjectMappingID = 3 } })
                controller.InsertOne(record);

            // IDs 1 and 3 are requested and ID 2 is left out.
            var found = controller.GetManyObjectMappingsByField(Global.XMLStringBuilder("Values", "ObjectMappingID", new List<string> { "1", "3" }), "ObjectMappingID");

            // The IDs are turned into text and sorted, so result order does not matter.
            Assert.Equal(new[] { "1", "3" }, found.Select(r => r.ObjectMappingID.ToString()).OrderBy(v => v));
        }
    }
}
