/*
 * Checks StandardItemDataController's lookups by key, by lists of standards, by job through Result
 * rows, and by element, digest and standard lists. Three items, keyed 1 to 3, are inserted after
 * Database.Fresh.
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
    public class StandardItemDataControllerTests
    {
        private readonly StandardItemDataController items = new StandardItemDataController();

        public StandardItemDataControllerTests()
        {
            Database.Fresh();
            items.InsertMany(new List<StandardItem>
            {
                new StandardItem { StandardID = 1, Element = "Fe", DigestCode = "D1" },
                new StandardItem { StandardID = 2, Element = "Fe", DigestCode = "D2" },
                new StandardItem { StandardID = 1, Element = "Cu", DigestCode = "D1" }
            });
        }

        [Fact]
        public void GetStandardItemByStandradIDGetsByItemID()
        {
            // Item 2 is the only item with StandardID 2, so key and standard give the same row
            // here.
            Assert.Equal(2, items.GetStandardItemByStandradID(2).StandardID);
        }

        [Fact]
        public void GetManyStandardItemByStandradIDGetsTheItemsOfTheStandards()
        {
            // Items 1 and 3 belong to standard 1. A null list must throw Exception.
            Assert.Equal(new[] { 1, 3 }, items.GetManyStandardItemByStandradID(new List<int> { 1 }).Select(i => i.StandardItemID));
            Assert.Throws<Exception>(() => items.GetManyStandardItemByStandradID(null));
        }

        [Fact]
        public void GetStandardItemByJobIDGivesTheItemsOfTheJobsStandards()
        {
            // Job 100 is tied only to standard 2 and job 200 to standard 1, so job 100 should
            // reach item 2 alone.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Result (ResultID, JobID, StandardID) VALUES (1, 100, 2), (2, 200, 1)");

            Assert.Equal(new[] { 2 }, items.GetStandardItemByJobID(100).Select(i => i.StandardItemID));
        }

        [Fact]
        public void GetAllFromStandardItemByElementbyDigestByStandardIDFiltersEveryList()
        {
            // Item 3 is Cu and drops out. Items 1 and 2 match Fe, one of D1/D2 and one of
            // standards 1/2.
            Assert.Equal(new[] { 1, 2 }, items.GetAllFromStandardItemByElementbyDigestByStandardID("Fe", "D1,D2", "1,2").Select(i => i.StandardItemID));
            // A null digest list gives an empty result, not every digest.
            Assert.Empty(items.GetAllFromStandardItemByElementbyDigestByStandardID("Fe", null, "1"));
        }
    }
}
