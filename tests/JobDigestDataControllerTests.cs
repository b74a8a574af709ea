/*
 * Exercises the job-digest data controller against a database reset in the constructor, which
 * xUnit runs again for every test. The seed holds three digests for jobs 1 and 2, links job 1 to
 * client 5 ("Acme") and job 2 to client 6 ("Bolt"), and adds client rows 5, 6 and 7. The tests
 * read and delete by job, set one digest's stage, and search in both directions between digest
 * codes and clients through the jobs they share.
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
    public class JobDigestDataControllerTests
    {
        private readonly JobDigestDataController digests = new JobDigestDataController();

        public JobDigestDataControllerTests()
        {
            Database.Fresh();
            digests.InsertMany(new List<JobDigest>
            {
                new JobDigest { JobID = 1, DigestCode = "AR", DigestDescAbbrv = "Aqua regia", Stage = 1 },
                new JobDigest { JobID = 1, DigestCode = "FA", DigestDescAbbrv = "Fire assay", Stage = 1 },
                new JobDigest { JobID = 2, DigestCode = "AR", DigestDescAbbrv = "Aqua regia", Stage = 2 }
            });
            new JobClientDataController().InsertMany(new List<JobClient> { new JobClient { JobID = 1, ClientID = 5, ReportedClientName = "Acme" }, new JobClient { JobID = 2, ClientID = 6, ReportedClientName = "Bolt" } });
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Client (ClientID) VALUES (5), (6), (7)");
        }

        [Fact]
        public void GetAndDeleteByJobID()
        {
            Assert.Equal(new[] { "AR", "FA" }, digests.GetJobDigestByJobID(1).Select(d => d.DigestCode));
            digests.DeleteJobDigestByJobID(1);
            // After deleting job 1's two digests, only the AR row of job 2 is left.
            Assert.Equal(new[] { 2L }, digests.GetAll().Select(d => d.JobID.Value));
            // Single-row lookup by ID is not offered by this controller and throws instead of
            // returning a row.
            Assert.Throws<NotSupportedException>(() => digests.GetOne(1));
        }

        [Fact]
        public void UpdateStageSetsOnlyThatDigest()
        {
            // The first argument picks a digest by its ID, and IDs follow insert order, so ID 2 is
            // the Fire assay row of job 1 and its stage goes from 1 to 3.
            digests.UpdateJobDigestStage(2, 3);
            digests.UpdateJobDigestStage(1, null);
            // Digest 1 was cleared to null, digest 2 was set to 3, and digest 3 kept its seeded
            // stage 2, so neither call touched another row.
            Assert.Equal(new int?[] { null, 3, 2 }, digests.GetAll().Select(d => d.Stage));
        }

        [Fact]
        public void DigestCodesByClientFollowTheClientsJobs()
        {
            var search = Records.EmptySearch();
            // Int slot 0 holds the client ID, and client 5 reaches only job 1's digests.
            search.SearchInts[0] = 5;
            Assert.Equal(new[] { "AR", "FA" }, digests.GetDigestCodeByClientSearch(search).Select(d => d.DigestCode));
            // String slot 1 is a pattern on the description, so "Fire%" leaves only the Fire assay
            // digest of client 5.
            search.SearchStrings[1] = "Fire%";
            Assert.Equal(new[] { "FA" }, digests.GetDigestCodeByClientSearch(search).Select(d => d.DigestCode));
            search.SearchInts[0] = null;
            search.SearchStrings[1] = null;
            search.SearchStrings[0] = "AR";
            // With the client filter cleared, string slot 0 matches the digest code, and AR occurs
            // in both jobs.
            Assert.Equal(new[] { 1L, 2L }, digests.GetDigestCodeByClientSearch(search).Select(d => d.JobID.Value));
        }

        [Fact]
        public void ClientsByDigestCodeFollowTheDigestsJobs()
        {
            var search = Records.EmptySearch();
            // Digest code AR belongs to jobs 1 and 2, which lead to clients 5 and 6; client 7 has
            // no job and never appears.
            search.SearchStrings[0] = "AR";
            Assert.Equal(new[] { 5, 6 }, digests.GetClientByDigestCodeSearch(search).Select(c => c.ClientID));
            // String slot 2 filters on the reported client name, so "Bo" keeps Bolt (client 6) and
            // drops Acme.
            search.SearchStrings[2] = "Bo";
            Assert.Equal(new[] { 6 }, digests.GetClientByDigestCodeSearch(search).Select(c => c.ClientID));
            // A code that no digest has yields an empty result, not an error.
            search.SearchStrings[0] = "XX";
            Assert.Empty(digests.GetClientByDigestCodeSearch(search));
        }
    }
}
