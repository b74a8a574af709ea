/*
 * Exercises job-client links, which are keyed by JobID together with ClientID and also carry an
 * owner given by BelongsTo and RecordID. The constructor seeds three links after a database reset.
 * The tests cover reads, deletes that match both keys, and an XML batch that inserts some rows and
 * updates others.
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
    public class JobClientDataControllerTests
    {
        private readonly JobClientDataController clients = new JobClientDataController();

        public JobClientDataControllerTests()
        {
            Database.Fresh();
            // Seeds the links (1,5,"A"), (1,6,"B") and (2,5,"A"). Client 5 appears on both jobs,
            // and RecordID "A" is shared, so the key-based reads can be told apart.
            clients.InsertMany(new List<JobClient>
            {
                new JobClient { JobID = 1, ClientID = 5, BelongsTo = "Sample", RecordID = "A" },
                new JobClient { JobID = 1, ClientID = 6, BelongsTo = "Sample", RecordID = "B" },
                new JobClient { JobID = 2, ClientID = 5, BelongsTo = "Sample", RecordID = "A" }
            });
        }

        [Fact]
        public void GetManyByJobIDAndGetOneByBothKeys()
        {
            Assert.Equal(new[] { 5, 6 }, clients.GetManyByJobID(1).Select(c => c.ClientID.Value));
            // GetOne needs both keys to match. Job 2 has no client 6, so the result is null.
            Assert.Equal("B", clients.GetOne(1, 6).RecordID);
            Assert.Null(clients.GetOne(2, 6));
        }

        [Fact]
        public void GetByBelongsToAndRecordID()
        {
            // RecordID "A" under Sample is linked to jobs 1 and 2.
            Assert.Equal(new[] { 1L, 2L }, clients.GetJobClientByBelongsToAndRecordID("Sample", "A").Select(c => c.JobID.Value));
        }

        [Fact]
        public void DeleteByJobIDAndDeleteOneRemoveOnlyTheirRows()
        {
            // DeleteByJobID removes both job 1 links. DeleteOne with (2,6) matches no row, so job
            // 2's link remains.
            clients.DeleteByJobID(1);
            clients.DeleteOne(new JobClient { JobID = 2, ClientID = 6 });
            Assert.Equal(new[] { 2L }, clients.GetAll().Select(c => c.JobID.Value));
            // Only JobID and ClientID are set, which is enough to remove the last link.
            clients.DeleteOne(new JobClient { JobID = 2, ClientID = 5 });
            Assert.Empty(clients.GetAll());
        }

        [Fact]
        public void BatchInsertsMarkedRowsAndUpdatesByBothKeys()
        {
            // The row marked ActionRequired "Insert" is added as a new link. The unmarked row
            // updates the existing (1,6) link's RecordID to "B2".
            var stored = clients.ProcessManyJobClientXML(new List<JobClient>
            {
                new JobClient { JobID = 3, ClientID = 7, RecordID = "N", ActionRequired = "Insert" },
                new JobClient { JobID = 1, ClientID = 6, RecordID = "B2" }
            });

            Assert.Equal(new[] { "N", "B2" }, stored.Select(c => c.RecordID));
            Assert.Equal("A", clients.GetOne(1, 5).RecordID);
            // Three seeded links plus one insert give 4, and link (1,5) keeps "A".
            Assert.Equal(4, clients.GetAll().Count);
        }
    }
}
