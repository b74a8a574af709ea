/*
 * Tests the object locking controller against three seeded locks, two on record 1 and one on
 * record 2. It checks the field lookup with an extra filter, and checks that deleting a lock also
 * matches on BelongsTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ObjectLockingDataControllerTests
    {
        private readonly ObjectLockingDataController locks = new ObjectLockingDataController();

        public ObjectLockingDataControllerTests()
        {
            Database.Fresh();
            // Record 1 is locked twice, once as a Job by "ann" and once as a Sample by "bob".
            locks.InsertMany(new List<ObjectLocking>
            {
                new ObjectLocking { RecordID = 1, BelongsTo = "Job", LockedBy = "ann", LockedOn = DateTime.Today },
                new ObjectLocking { RecordID = 1, BelongsTo = "Sample", LockedBy = "bob", LockedOn = DateTime.Today },
                new ObjectLocking { RecordID = 2, BelongsTo = "Job", LockedBy = "cid", LockedOn = DateTime.Today }
            });
        }

        [Fact]
        public void GetManyObjectLockingsByFieldMatchesTheRecordsAndTheExtraFilter()
        {
            string ids = Global.XMLStringBuilder("Locks", "RecordID", new List<string> { "1", "2" });

            // Records 1 and 2 together hold all three locks.
            Assert.Equal(3, locks.GetManyObjectLockingsByField(ids, "RecordID").Count);
            // The "BelongsTo=Job" filter drops bob's Sample lock.
            Assert.Equal(new[] { "ann", "cid" }, locks.GetManyObjectLockingsByField(ids, "RecordID", "BelongsTo=Job").Select(l => l.LockedBy).OrderBy(n => n));
        }

        [Fact]
        public void DeleteOneRemovesTheLockOfThatKindOfRecordOnly()
        {
            // Only RecordID and BelongsTo are set; ann's Job lock on record 1 must survive.
            locks.DeleteOne(new ObjectLocking { RecordID = 1, BelongsTo = "Sample" });

            Assert.Equal(new[] { "ann", "cid" }, locks.GetAll().Select(l => l.LockedBy).OrderBy(n => n));
        }
    }
}
