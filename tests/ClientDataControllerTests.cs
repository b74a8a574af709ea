/*
 * Tests client lookups against a shared setup built in the constructor: clients 1 to 3, job-client
 * links for jobs 40 and 41, and client mappings. Each JobClient row has both a JobID and a
 * BelongsTo/RecordID pair, so the tests can tell which of the two a lookup follows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ClientDataControllerTests
    {
        private readonly ClientDataController clients = new ClientDataController();
        private readonly ClientMappingDataController mappings = new ClientMappingDataController();

        public ClientDataControllerTests()
        {
            Database.Fresh();
            clients.InsertMany(new List<Client> { new Client(), new Client(), new Client() });
            new JobClientDataController().InsertMany(new List<JobClient>
            {
                new JobClient { JobID = 40, ClientID = 1, BelongsTo = "Job", RecordID = "40" },
                new JobClient { JobID = 40, ClientID = 3, BelongsTo = "Job", RecordID = "40" },
                new JobClient { JobID = 41, ClientID = 2, BelongsTo = "Sample", RecordID = "9" }
            });
            mappings.InsertMany(new List<ClientMapping>
            {
                new ClientMapping { BelongsTo = "Job", ClientID = 1, RecordID = 40 },
                new ClientMapping { BelongsTo = "Job", ClientID = 3, RecordID = 40 },
                new ClientMapping { BelongsTo = "Sample", ClientID = 2, RecordID = 40 },
                new ClientMapping { BelongsTo = "Job", ClientID = 2, RecordID = 41 }
            });
        }

        [Fact]
        public void GetManyClientByClientIdsReadsACommaSeparatedList()
        {
            // Comma-separated text with spaces is accepted, and empty text gives an empty list.
            Assert.Equal(new[] { 1, 3 }, clients.GetManyClientByClientIds("1, 3").Select(c => c.ClientID));
            Assert.Empty(clients.GetManyClientByClientIds(""));
        }

        [Fact]
        public void GetClientListByBelongsToAndRecordIDFollowsTheJobClientsOfTheRecord()
        {
            // Only the job client with BelongsTo "Sample" and RecordID "9" matches. RecordID "40"
            // exists only under "Job", so Sample/40 finds nothing even though JobID 40 does.
            Assert.Equal(new[] { 2 }, clients.GetClientListByBelongsToAndRecordID("Sample", "9").Select(c => c.ClientID));
            Assert.Empty(clients.GetClientListByBelongsToAndRecordID("Sample", "40"));
        }

        [Fact]
        public void GetClientListByJobIDReturnsTheJobsClients()
        {
            // Job 40 has clients 1 and 3, and the job client for job 41 is left out.
            Assert.Equal(new[] { 1, 3 }, clients.GetClientListByJobID(40).Select(c => c.ClientID));
        }

        [Fact]
        public void SearchMatchesAnyClientIdOfTheList()
        {
            var search = Records.EmptySearch();
            // Here slot 13 of the search strings carries the client id list.
            search.SearchStrings[13] = "1,3";

            Assert.Equal(new[] { 1, 3 }, clients.Search(search).Select(c => c.ClientID));
        }

        [Fact]
        public void ClientMappingsAreFoundByBelongsToClientAndRecord()
        {
            // Client 2 is mapped to record 41 under Job and to record 40 under Sample, so the two
            // queries together give both records, sorted so their order does not matter.
            Assert.Equal(new[] { 40, 41 }, mappings.GetClientMappingByBelongsToAndByClientID("Job", 2).Concat(mappings.GetClientMappingByBelongsToAndByClientID("Sample", 2)).Select(m => m.RecordID).OrderBy(r => r));
            Assert.Single(mappings.GetClientMappingByBelongsToAndByClientIDAndByRecordID("Job", 1, 40));
            // Client 1's Job mapping is to record 40 only, so record 41 matches nothing.
            Assert.Empty(mappings.GetClientMappingByBelongsToAndByClientIDAndByRecordID("Job", 1, 41));
        }
    }
}
