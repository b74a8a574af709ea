/*
 * Checks that the inventory search applies a lower bound on location when only one integer slot of
 * an otherwise empty search is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class InventoryDataControllerTests
    {
        private readonly InventoryDataController controller = new InventoryDataController();

        public InventoryDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchBoundsTheLocationFromBelow()
        {
            controller.InsertMany(new[] { 1, 2, 3 }.Select(id => new Inventory { LocationID = id }).ToList());
            // Starting from an empty search, the test fills only slot 1 of SearchInts. With
            // locations 1, 2 and 3 stored and the slot set to 2, it expects 2 and 3 back.
            var search = Records.EmptySearch();
            search.SearchInts[1] = 2;

            Assert.Equal(new int?[] { 2, 3 }, controller.Search(search).Select(i => i.LocationID));
        }
    }
}
