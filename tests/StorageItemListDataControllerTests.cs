/*
 * Checks the storage item list search and its report variant against three fixed rows. Each check
 * sets single slots of an empty search object and compares ordered ID lists, so the expected IDs
 * show which rows each slot's filter keeps.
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
    public class StorageItemListDataControllerTests
    {
        private readonly StorageItemListDataController lists = new StorageItemListDataController();

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a wiped database
        /// holding the same three rows.
        /// </summary>
        public StorageItemListDataControllerTests()
        {
            Database.Fresh();
            // Raw SQL fixes the storage item IDs at 1, 2 and 3. Rows 1 and 2 share location 7, row
            // 2 is returned with none remaining, and customer codes 555 and 556 begin with 55
            // while 600 does not.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO StorageItemList (StorageItemID, StorageReference, LocationID, StorageMaterialTypeID, Location, CustomerCode, CustomerName, IMSCode, QuantityRemaining, Returned)"
                + " VALUES (1, 100, 7, 1, 'Shed A', 555, 'Acme', 'IMS1', 2, 0), (2, 200, 7, 2, 'Shed B', 556, 'Bolt', 'IMS2', 0, 1), (3, 300, 8, 1, 'Yard', 600, 'Acme Ltd', 'IMS3', 5, 0)");
        }

        [Fact]
        public void GetStorageItemListFiltersTheGivenValues()
        {
            var search = Records.EmptySearch();
            search.SearchInts[1] = 7;
            // Location 7 keeps rows 1 and 2.
            Assert.Equal(new[] { 1, 2 }, lists.GetStorageItemList(search).Select(l => l.StorageItemID));

            search.SearchStrings[1] = "Shed%";
            search.SearchBigInts[1] = 556;
            // The Shed% pattern and customer code 556 apply on top of location 7, leaving row 2.
            Assert.Equal(new[] { 2 }, lists.GetStorageItemList(search).Select(l => l.StorageItemID));
        }

        [Fact]
        public void GetStorageItemListReportAppliesRangesListsAndFlags()
        {
            var search = Records.EmptySearch();
            search.SearchObjects[0] = null;
            search.SearchObjects[1] = null;
            search.SearchBigInts[0] = 150;
            // Only references 200 and 300 exceed 150, which matches the expected IDs 2 and 3.
            Assert.Equal(new[] { 2, 3 }, lists.GetStorageItemListReport(search).Select(l => l.StorageItemID));

            search.SearchBigInts[0] = null;
            search.SearchStrings[2] = "250";
            search.SearchStrings[5] = "1,2";
            search.SearchObjects[0] = true;
            // Together, the string 250, the list 1,2 and the true flag leave row 1; row 2 differs
            // from it by being returned with nothing remaining.
            Assert.Equal(new[] { 1 }, lists.GetStorageItemListReport(search).Select(l => l.StorageItemID));

            search = Records.EmptySearch();
            search.SearchStrings[7] = "Acme%";
            search.SearchStrings[8] = "55";
            // On a fresh search, Acme% drops Bolt and code 55 drops 600, so only row 1 matches
            // both.
            Assert.Equal(new[] { 1 }, lists.GetStorageItemListReport(search).Select(l => l.StorageItemID));
        }
    }
}
