/*
 * Checks StorageItemDataController's lookups, deletes and search. Three storage items are linked
 * to jobs through StorageSecondaryItem rows, and the jobs are linked to schemes through JobElement
 * rows written with raw SQL. Job and barcode queries follow that chain to decide which storage
 * items belong to a job or a scheme. Database.Fresh runs first; items take keys 1 to 3.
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
    public class StorageItemDataControllerTests
    {
        private readonly StorageItemDataController items = new StorageItemDataController();

        public StorageItemDataControllerTests()
        {
            Database.Fresh();
            items.InsertMany(new List<StorageItem>
            {
                new StorageItem { Barcode = "B1", LocationID = 7, DivisionID = 1 },
                new StorageItem { Barcode = "B2", LocationID = 8, DivisionID = 1 },
                new StorageItem { Barcode = "B1", LocationID = 7, DivisionID = 2 }
            });
            // Storage items 1 and 2 hold job 100, and storage item 3 holds job 200.
            new StorageSecondaryItemDataController().InsertMany(new List<StorageSecondaryItem>
            {
                new StorageSecondaryItem { JobID = 100, CurrentStorageItemID = 1 },
                new StorageSecondaryItem { JobID = 100, CurrentStorageItemID = 2 },
                new StorageSecondaryItem { JobID = 200, CurrentStorageItemID = 3 }
            });
            // Job 100 has scheme 5 and job 200 has scheme 6.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO JobElement (JobElementID, JobID, SchemeID) VALUES (1, 100, 5), (2, 200, 6)");
        }

        [Fact]
        public void GetStorageItemByJobIDAndSchemeIDGivesTheItemsHoldingTheJob()
        {
            // A null scheme drops the scheme check, so both holders of job 100 come back.
            Assert.Equal(new[] { 1, 2 }, items.GetStorageItemByJobIDAndSchemeID(100, null).Select(i => i.StorageItemID));
            Assert.Equal(new[] { 1, 2 }, items.GetStorageItemByJobIDAndSchemeID(100, 5).Select(i => i.StorageItemID));
            // Job 100 has no element with scheme 6, so nothing matches.
            Assert.Empty(items.GetStorageItemByJobIDAndSchemeID(100, 6));
        }

        [Fact]
        public void GetStorageItemByBarCodeAndSchemeIDKeepsItemsOfTheScheme()
        {
            Assert.Equal(new[] { 1, 3 }, items.GetStorageItemByBarCodeAndSchemeID("B1", null).Select(i => i.StorageItemID));
            // Both items have barcode B1. Item 1 holds job 100 with scheme 5, so only item 3,
            // whose job 200 has scheme 6, is kept.
            Assert.Equal(new[] { 3 }, items.GetStorageItemByBarCodeAndSchemeID("B1", 6).Select(i => i.StorageItemID));
        }

        [Fact]
        public void DeleteManyStorageItemsByStorageItemIDsRemovesThem()
        {
            // The list deletes items 1 and 3 in one call, leaving item 2.
            items.DeleteManyStorageItemsByStorageItemIDs(new List<int> { 1, 3 });

            Assert.Equal(new[] { 2 }, items.GetAll().Select(i => i.StorageItemID));
        }

        [Fact]
        public void GetStorageItemByLocationDataGivesTheLocationsItems()
        {
            // Items 1 and 3 are at location 7. Item 2 is at location 8.
            Assert.Equal(new[] { 1, 3 }, items.GetStorageItemByLocationData(7).Select(i => i.StorageItemID));
        }

        [Fact]
        public void SearchFiltersDivisionListAndBarcodePattern()
        {
            var search = Records.EmptySearch();
            search.SearchObjects[0] = null;
            // SearchStrings[1] holds a division list with a space after the comma. Only item 3 has
            // division 2, and no item has division 3.
            search.SearchStrings[1] = "2, 3";
            Assert.Equal(new[] { 3 }, items.Search(search).Select(i => i.StorageItemID));

            search.SearchStrings[1] = null;
            search.SearchStrings[0] = "B";
            // Once the division list is cleared, SearchInts[7] set to the StartsWith opcode makes
            // "B" a prefix match. All three barcodes begin with B.
            search.SearchInts[7] = (int)WCFSearchParameter.Opcodes.StartsWith;
            Assert.Equal(3, items.Search(search).Count);
        }
    }
}
