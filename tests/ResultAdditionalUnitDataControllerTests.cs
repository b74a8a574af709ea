/*
 * Checks that the result additional unit controller selects rows by listed values of a named
 * field, both with and without an extra column=value filter.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ResultAdditionalUnitDataControllerTests
    {
        /// <summary>
        /// xUnit calls this before each test, so the database is reset every time.
        /// </summary>
        public ResultAdditionalUnitDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByFieldMatchesTheListedValuesAndTheExtraFilter()
        {
            var units = new ResultAdditionalUnitDataController();
            units.InsertMany(new List<ResultAdditionalUnit>
            {
                new ResultAdditionalUnit { ResultID = 7, Name = "ppm", UnitID = 1 },
                new ResultAdditionalUnit { ResultID = 8, Name = "ppb", UnitID = 2 },
                new ResultAdditionalUnit { ResultID = 9, Name = "%", UnitID = 1 }
            });
            // Builds the ID list with root "Results" and element "ResultID" for results 7 and 8;
            // result 9 is deliberately left out.
            string resultIDs = Global.XMLStringBuilder("Results", "ResultID", new List<string> { "7", "8" });

            // With no filter both listed results match, giving "ppm" and "ppb", and the "%" row of
            // result 9 is excluded.
            Assert.Equal(new[] { "ppm", "ppb" }, units.GetManyResultAdditionalUnitsByField(resultIDs, "ResultID").Select(u => u.Name));
            // "UnitID=2" removes the row of result 7, which has UnitID 1, so only "ppb" is left.
            Assert.Equal(new[] { "ppb" }, units.GetManyResultAdditionalUnitsByField(resultIDs, "ResultID", "UnitID=2").Select(u => u.Name));
        }
    }
}
