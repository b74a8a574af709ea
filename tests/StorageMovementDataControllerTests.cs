/*
 * Checks that setting a status by storage item ID changes only the movements of that item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class StorageMovementDataControllerTests
    {
        [Fact]
        public void UpdateStorageMovementStatusIDByStorageItemIDSetsTheItemsMovements()
        {
            Database.Fresh();
            var movements = new StorageMovementDataController();
            movements.InsertMany(new List<StorageMovement>
            {
                new StorageMovement { StorageItemID = 5, StatusID = 1 },
                new StorageMovement { StorageItemID = 6, StatusID = 1 }
            });

            movements.UpdateStorageMovementStatusIDByStorageItemID(5, 3);
            // No movement has item ID 0, so status 4 must end up on no record.
            movements.UpdateStorageMovementStatusIDByStorageItemID(0, 4);

            // The movement of item 5 now has status 3, while the movement of item 6 keeps its
            // initial 1, listed in insertion order.
            Assert.Equal(new int?[] { 3, 1 }, movements.GetAll().Select(m => m.StatusID));
        }
    }
}
