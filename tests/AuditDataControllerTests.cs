/*
 * Exercises audit storage: recovering a deleted Audit, the bulk XML insert of AuditDetail rows,
 * and AuditDetail lookups by audit, type, job and an id list narrowed by a condition string. Most
 * tests share one AuditDetailDataController, and the expected keys start at 1 after the
 * constructor's Database.Fresh. The last test checks that a long key above the 32-bit range is
 * found by GetMany.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class AuditDataControllerTests
    {
        private readonly AuditDetailDataController details = new AuditDetailDataController();

        public AuditDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void RecoveryStoresARemovedAuditAgainAndLeavesAStoredOneAlone()
        {
            var audits = new AuditDataController();
            var audit = audits.InsertOne(new Audit());
            audits.DeleteOne(audit);

            // Recovery is called twice: the first call stores the removed audit again, and the
            // second must not add a copy, so exactly one AuditID remains.
            audits.Recovery(audit);
            audits.Recovery(audit);

            Assert.Equal(new long[] { audit.AuditID }, audits.GetAll().Select(a => a.AuditID));
        }

        [Fact]
        public void InsertManyXMLStoresEachDetailUnderANewKey()
        {
            // The first detail has a '<' in its text, a time after noon and every optional field
            // set, while the second leaves them unset, so escaping, 24-hour times and nulls all
            // pass through the XML path.
            details.InsertManyXML(new List<AuditDetail>
            {
                new AuditDetail { AuditID = 4, AuditTypeID = 2, Description = "a < b", CreatedOn = new DateTime(2024, 3, 1, 14, 5, 0), CreatedBy = "ann", EventType = "Edit", EventID = 9 },
                new AuditDetail { AuditID = 4, AuditTypeID = 3 }
            });

            var stored = details.GetAll();
            Assert.Equal(new long[] { 1, 2 }, stored.Select(d => d.AuditDetailID));
            Assert.Equal("a < b", stored[0].Description);
            Assert.Equal(new DateTime(2024, 3, 1, 14, 5, 0), stored[0].CreatedOn);
            Assert.Equal(9, stored[0].EventID);
            // Unset EventID and CreatedOn must come back null, not as 0 or a default date.
            Assert.Null(stored[1].EventID);
            Assert.Null(stored[1].CreatedOn);
        }

        [Fact]
        public void GetOneByAuditIDAndByAuditTypeIDMatchesBoth()
        {
            details.InsertMany(new List<AuditDetail> { new AuditDetail { AuditID = 4, AuditTypeID = 2, Description = "first" }, new AuditDetail { AuditID = 4, AuditTypeID = 3, Description = "second" } });

            // Both details share AuditID 4, so only type 3 tells them apart; AuditID 5 matches
            // nothing and gives null.
            Assert.Equal("second", details.GetOneByAuditIDAndByAuditTypeID(4, 3).Description);
            Assert.Null(details.GetOneByAuditIDAndByAuditTypeID(5, 3));
        }

        [Fact]
        public void GetAuditDetailByJobIDFiltersJobTypeAndBelongsToWhenGiven()
        {
            details.InsertMany(new List<AuditDetail>
            {
                new AuditDetail { JobID = 7, AuditTypeID = 1, BelongsTo = "Job" },
                new AuditDetail { JobID = 7, AuditTypeID = 1, BelongsTo = "Sample" },
                new AuditDetail { JobID = 7, AuditTypeID = 2, BelongsTo = "Job" },
                new AuditDetail { JobID = 8, AuditTypeID = 1, BelongsTo = "Job" }
            });

            // Without the third argument BelongsTo is ignored: detail 3 has type 2 and detail 4
            // has job 8, which leaves 1 and 2. With "Sample" only 2 remains.
            Assert.Equal(new long[] { 1, 2 }, details.GetAuditDetailByJobID(7, 1).Select(d => d.AuditDetailID));
            Assert.Equal(new long[] { 2 }, details.GetAuditDetailByJobID(7, 1, "Sample").Select(d => d.AuditDetailID));
        }

        [Fact]
        public void GetManyAuditDetailsByFieldNarrowsByTheExtraParameter()
        {
            details.InsertMany(new List<AuditDetail> { new AuditDetail { AuditID = 4, EventType = "Edit" }, new AuditDetail { AuditID = 5, EventType = "Edit" }, new AuditDetail { AuditID = 5, EventType = "Add" } });
            string ids = Global.XMLStringBuilder("IDs", "AuditID", new List<string> { "4", "5" });

            Assert.Equal(3, details.GetManyAuditDetailsByField(ids, "AuditID").Count);
            // The third argument is a condition string; EventType='Edit' drops detail 3 from the
            // three details matching AuditIDs 4 and 5.
            Assert.Equal(new long[] { 1, 2 }, details.GetManyAuditDetailsByField(ids, "AuditID", "EventType='Edit'").Select(d => d.AuditDetailID));
        }

        [Fact]
        public void GetManyFindsAnIdAboveTheIntRange()
        {
            var audits = new AuditDataController();
            // 4294967297 is 2^32 + 1, beyond int and uint, so GetMany must carry it as a long; the
            // test relies on InsertMany keeping these given keys.
            audits.InsertMany(new List<Audit> { new Audit { AuditID = 1 }, new Audit { AuditID = 4294967297 } });

            Assert.Equal(new long[] { 4294967297 }, audits.GetMany(new List<long> { 4294967297 }).Select(a => a.AuditID));
        }
    }
}
