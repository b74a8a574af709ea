/*
 * Tests that object data history rows are found by matching a field against an XML list of values.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ObjectDataHistoryDataControllerTests
    {
        public ObjectDataHistoryDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyObjectDataHistoryByFieldReturnsTheRecordsOfTheListedValues()
        {
            var controller = new ObjectDataHistoryDataController();
            // Rows are added one at a time with InsertOne.
            foreach (var record in new[] { new ObjectDataHistory { RecordID = "11" }, new ObjectDataHistory { RecordID = "12" }, new ObjectDataHistory { RecordID = "13" } })
                controller.InsertOne(record);

            // The item element and the field are both RecordID; "12" is left out of the list.
            var found = controller.GetManyObjectDataHistoryByField(Global.XMLStringBuilder("Values", "RecordID", new List<string> { "11", "13" }), "RecordID");

            // RecordID is turned into text and sorted, so neither its type nor the result order
            // matters.
            Assert.Equal(new[] { "11", "13" }, found.Select(r => r.RecordID.ToString()).OrderBy(v => v));
        }
    }
}
