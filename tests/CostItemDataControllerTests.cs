/*
 * Checks that CostItemDataController.Search filters by category when SearchInts[1] holds the
 * category and the other filters are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class CostItemDataControllerTests
    {
        private readonly CostItemDataController controller = new CostItemDataController();

        public CostItemDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchFiltersTheCategory()
        {
            // The three items, with categories 5, 6 and 5, get keys 1, 2 and 3 in the fresh
            // database, so category 5 matches keys 1 and 3.
            controller.InsertMany(new[] { 5, 6, 5 }.Select(c => new CostItem { CostItemCategory = c }).ToList());
            var search = Records.EmptySearch();
            search.SearchInts[1] = 5;

            Assert.Equal(new[] { 1, 3 }, controller.Search(search).Select(c => c.CostItemID));
        }
    }
}
