/*
 * Tests three ways to fetch caveats within a kind of record. The record IDs can come as an XML
 * list or as a JSON array of numbers or strings, and the kinds can come as a comma-separated list.
 * Four caveats are seeded before each test, and Texts sorts their texts so order is not relied on.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ObjectToCaveatDataControllerTests
    {
        private readonly ObjectToCaveatDataController caveats = new ObjectToCaveatDataController();

        public ObjectToCaveatDataControllerTests()
        {
            Database.Fresh();
            caveats.InsertMany(new List<ObjectToCaveat>
            {
                new ObjectToCaveat { BelongsTo = "Job", RecordID = "1", CaveatText = "a" },
                new ObjectToCaveat { BelongsTo = "Job", RecordID = "2", CaveatText = "b" },
                new ObjectToCaveat { BelongsTo = "Sample", RecordID = "1", CaveatText = "c" },
                new ObjectToCaveat { BelongsTo = "Client", RecordID = "3", CaveatText = "d" }
            });
        }

        /// <summary>
        /// Sorting lets each test compare against a fixed array.
        /// </summary>
        private static string[] Texts(IEnumerable<ObjectToCaveat> found)
        {
            return found.Select(c => c.CaveatText).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void ByBelongsToAndRecordIDsTakesTheXmlListWithinTheKind()
        {
            // Record IDs 1 and 2 are requested within Job only.
            string ids = Global.XMLStringBuilder("Records", "RecordID", new List<string> { "1", "2" });

            // The Sample caveat "c" also has record 1 but is excluded by kind.
            Assert.Equal(new[] { "a", "b" }, Texts(caveats.GetManyObjectToCaveatsByBelongsToAndRecordIDs("Job", ids)));
        }

        [Fact]
        public void ByBelongsToAndJsonRecordIDsTakesNumbersOrText()
        {
            // The JSON numbers match the text record IDs; only Sample record 1 exists, so just "c"
            // is returned.
            Assert.Equal(new[] { "c" }, Texts(caveats.GetManyObjectToCaveatsByBelongsToAndJsonRecordIDs("Sample", "[1,2]")));
            // A JSON string "2" matches just like a number, giving Job record 2's "b".
            Assert.Equal(new[] { "b" }, Texts(caveats.GetManyObjectToCaveatsByBelongsToAndJsonRecordIDs("Job", "[\"2\"]")));
        }

        [Fact]
        public void SearchByBelongsToCollectionTakesACommaSeparatedList()
        {
            // The kinds are passed as one comma-separated string; both Job caveats are left out.
            Assert.Equal(new[] { "c", "d" }, Texts(caveats.SearchByBelongsToCollection("Sample,Client")));
        }
    }
}
