/*
 * Covers three things: inserting a verifuel record together with its job, loading one record with
 * its pickup and seals, and searching by bunker date with a comparison operator. The job table is
 * written and read with raw SQL, so the tests can see which job rows the insert creates.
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
    public class JobVerifuelDataControllerTests
    {
        private readonly JobVerifuelDataController verifuels = new JobVerifuelDataController();

        public JobVerifuelDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void InsertIncludedJobCreatesTheJobUnlessItExists()
        {
            var sql = new ILSqlDataController();
            // Job 40 exists before the insert, and the job created next comes back as 41.
            sql.ExecuteNonQuery("INSERT INTO Job (JobID, DivisionID) VALUES (40, 1)");

            // No JobID is given, so a job is created first and the record is stored under that
            // job's ID.
            var added = verifuels.InsertOneIncludedJob(new JobVerifuel { VesselName = "Aurora" });
            // Job 40 already exists, so no new job row is added.
            verifuels.InsertOneIncludedJob(new JobVerifuel { JobID = 40, VesselName = "Borealis" });

            Assert.Equal(41, added.JobID);
            Assert.Equal("Aurora", verifuels.GetOne(41).VesselName);
            var jobs = sql.ExecuteQuery("SELECT JobID FROM Job ORDER BY JobID", new[] { "JobID" });
            // The job table holds exactly jobs 40 and 41. Each row's Results are joined into one
            // string for the comparison.
            Assert.Equal(new[] { "40", "41" }, jobs.Select(r => string.Join(" ", r.Results)));
        }

        [Fact]
        public void GetOneWithDetailBringsThePickupAndSeals()
        {
            verifuels.InsertOne(new JobVerifuel { JobID = 5, VesselName = "Aurora" });
            verifuels.InsertOne(new JobVerifuel { JobID = 6 });
            // Job 5 gets a pickup, and job 6 gets none.
            new JobVerifuelPickupDataController().InsertOne(new JobVerifuelPickup { JobID = 5, CompanyName = "Oiler" });
            new JobVerifuelSealDataController().InsertMany(new List<JobVerifuelSeal>
            {
                new JobVerifuelSeal { JobID = 5, SealNumber = "S1" }, new JobVerifuelSeal { JobID = 6, SealNumber = "S2" }, new JobVerifuelSeal { JobID = 5, SealNumber = "S3" }
            });

            var found = verifuels.GetOneWithDetail(5);

            Assert.Equal("Oiler", found.JobVerifuelPickup.CompanyName);
            // Seals S1 and S3 belong to job 5, and S2 belongs to job 6.
            Assert.Equal(new[] { "S1", "S3" }, found.JobVerifuelSeals.Select(s => s.SealNumber));
            // A record without a pickup still loads, with its pickup set to null.
            Assert.Null(verifuels.GetOneWithDetail(6).JobVerifuelPickup);
            // A job with no verifuel record gives null.
            Assert.Null(verifuels.GetOneWithDetail(7));
        }

        [Fact]
        public void SearchAppliesTheBunkerDateOperator()
        {
            verifuels.InsertOne(new JobVerifuel { JobID = 1, BunkerDate = new DateTime(2024, 6, 1) });
            verifuels.InsertOne(new JobVerifuel { JobID = 2, BunkerDate = new DateTime(2024, 6, 10) });
            verifuels.InsertOne(new JobVerifuel { JobID = 3, BunkerDate = new DateTime(2024, 7, 1) });
            var search = Records.EmptySearch();

            search.SearchDates[0] = new DateTime(2024, 6, 10);
            // The date goes in the first date slot and the operator in the second int slot. An
            // inclusive greater-than against 10 June keeps jobs 2 and 3 and drops job 1.
            search.SearchInts[1] = (int)WCFSearchParameter.Opcodes.GreaterThanInclusive;
            Assert.Equal(new[] { 2L, 3L }, verifuels.Search(search).Select(v => v.JobID));
        }
    }
}
