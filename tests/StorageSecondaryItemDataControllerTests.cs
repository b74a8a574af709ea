/*
 * Checks the secondary item controller's delete by an ID list, its lookup by job, and its lookup
 * by an XML list of field values with an optional extra condition. The constructor gives every
 * test the same three items: S1 and S3 under job 100, S2 under job 200, and only S3 of material
 * type 2.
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
    public class StorageSecondaryItemDataControllerTests
    {
        private readonly StorageSecondaryItemDataController items = new StorageSecondaryItemDataController();

        public StorageSecondaryItemDataControllerTests()
        {
            Database.Fresh();
            items.InsertMany(new List<StorageSecondaryItem>
            {
                new StorageSecondaryItem { JobID = 100, StorageSecondaryItemName = "S1", MaterialTypeID = 1 },
                new StorageSecondaryItem { JobID = 200, StorageSecondaryItemName = "S2", MaterialTypeID = 1 },
                new StorageSecondaryItem { JobID = 100, StorageSecondaryItemName = "S3", MaterialTypeID = 2 }
            });
        }

        [Fact]
        public void DeleteManyStorageSecondaryItemsByStorageSecondaryItemIDsRemovesThem()
        {
            // IDs 1 and 2 are S1 and S2, numbered in insertion order, so only S3 survives.
            items.DeleteManyStorageSecondaryItemsByStorageSecondaryItemIDs(new List<long> { 1, 2 });

            Assert.Equal(new[] { "S3" }, items.GetAll().Select(i => i.StorageSecondaryItemName));
        }

        [Fact]
        public void GetStorageSecondaryItemByJobIDGivesTheJobsItems()
        {
            // Job 100 has S1 and S3, returned in insertion order; S2 of job 200 is left out.
            Assert.Equal(new[] { "S1", "S3" }, items.GetStorageSecondaryItemByJobID(100).Select(i => i.StorageSecondaryItemName));
        }

        [Fact]
        public void GetManyStorageSecondaryItemsByFieldMatchesTheListAndTheExtraFilter()
        {
            // The job IDs 100 and 200 go through Global.XMLStringBuilder with IDs and JobID as its
            // names, and JobID is named again below as the field to match.
            string jobs = Global.XMLStringBuilder("IDs", "JobID", new List<string> { "100", "200" });

            Assert.Equal(3, items.GetManyStorageSecondaryItemsByField(jobs, "JobID").Count);
            // The two jobs cover all three items; the extra condition MaterialTypeID=1 drops S3.
            Assert.Equal(new[] { "S1", "S2" }, items.GetManyStorageSecondaryItemsByField(jobs, "JobID", "MaterialTypeID=1").Select(i => i.StorageSecondaryItemName));
        }
    }
}
