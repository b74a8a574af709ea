/*
 * Checks that precision parameters can be fetched by an XML list of values for a named column,
 * here RecordID.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PrecisionParameterDataControllerTests
    {
        public PrecisionParameterDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyPrecisionParametersByFieldReturnsTheRecordsOfTheListedValues()
        {
            var controller = new PrecisionParameterDataController();
            // RecordID is a string here, so the values are stored and compared as text.
            foreach (var record in new[] { new PrecisionParameter { RecordID = "11" }, new PrecisionParameter { RecordID = "12" }, new PrecisionParameter { RecordID = "13" } })
                controller.InsertOne(record);

            // Values 11 and 13 are asked for, so the record holding 12 must be left out.
            var found = controller.GetManyPrecisionParametersByField(Global.XMLStringBuilder("Values", "RecordID", new List<string> { "11", "13" }), "RecordID");

            Assert.Equal(new[] { "11", "13" }, found.Select(r => r.RecordID.ToString()).OrderBy(v => v));
        }
    }
}
