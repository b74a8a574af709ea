/*
 * Checks that SpecToLocationDataController.Search, given a search from Records.EmptySearch,
 * narrows the result to the row key placed in SearchInts[0].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecToLocationDataControllerTests
    {
        private readonly SpecToLocationDataController controller = new SpecToLocationDataController();

        public SpecToLocationDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchFiltersTheId()
        {
            // After Database.Fresh the three rows get keys 1, 2 and 3, which the expected { 2 }
            // relies on.
            controller.InsertMany(new List<SpecToLocation> { new SpecToLocation(), new SpecToLocation(), new SpecToLocation() });
            var search = Records.EmptySearch();
            // Setting only SearchInts[0] to 2 must leave just the row with SpecToLocationID 2.
            search.SearchInts[0] = 2;

            Assert.Equal(new[] { 2 }, controller.Search(search).Select(s => s.SpecToLocationID));
        }
    }
}
