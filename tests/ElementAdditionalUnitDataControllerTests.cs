/*
 * Tests GetManyElementAdditionalUnitsByField, which takes an XML list of RecordID values, the name
 * of the column to match and an optional extra filter text.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ElementAdditionalUnitDataControllerTests
    {
        public ElementAdditionalUnitDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByFieldMatchesTheListedValuesAndTheExtraFilter()
        {
            var units = new ElementAdditionalUnitDataController();
            units.InsertMany(new List<ElementAdditionalUnit>
            {
                new ElementAdditionalUnit { RecordID = 1, Name = "ppm", BelongsTo = "Element" },
                new ElementAdditionalUnit { RecordID = 2, Name = "ppb", BelongsTo = "Element" },
                new ElementAdditionalUnit { RecordID = 2, Name = "%", BelongsTo = "Scheme" },
                new ElementAdditionalUnit { RecordID = 3, Name = "g/t", BelongsTo = "Element" }
            });
            string recordIDs = Global.XMLStringBuilder("RecordIDs", "RecordID", new List<string> { "1", "2" });

            // RecordIDs 1 and 2 match the first three units, including the one that belongs to
            // Scheme. Adding BelongsTo='Element' drops "%", and the results come back in insert
            // order.
            Assert.Equal(new[] { "ppm", "ppb", "%" }, units.GetManyElementAdditionalUnitsByField(recordIDs, "RecordID").Select(u => u.Name));
            Assert.Equal(new[] { "ppm", "ppb" }, units.GetManyElementAdditionalUnitsByField(recordIDs, "RecordID", "BelongsTo='Element'").Select(u => u.Name));
        }
    }
}
