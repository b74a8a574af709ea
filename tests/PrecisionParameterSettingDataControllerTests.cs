/*
 * Checks the same by-field lookup for precision parameter settings. Three settings with RecordID
 * 11, 12 and 13 are stored one at a time, and an XML list of 11 and 13 is matched on RecordID.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PrecisionParameterSettingDataControllerTests
    {
        public PrecisionParameterSettingDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyPrecisionParameterSettingsByFieldReturnsTheRecordsOfTheListedValues()
        {
            var controller = new PrecisionParameterSettingDataController();
            foreach (var record in new[] { new PrecisionParameterSetting { RecordID = "11" }, new PrecisionParameterSetting { RecordID = "12" }, new PrecisionParameterSetting { RecordID = "13" } })
                controller.InsertOne(record);

            // Results are sorted before comparing, because the test asserts which records come
            // back and not their order.
            var found = controller.GetManyPrecisionParameterSettingsByField(Global.XMLStringBuilder("Values", "RecordID", new List<string> { "11", "13" }), "RecordID");

            Assert.Equal(new[] { "11", "13" }, found.Select(r => r.RecordID.ToString()).OrderBy(v => v));
        }
    }
}
