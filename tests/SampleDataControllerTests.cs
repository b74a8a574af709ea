/*
 * Checks the sample controller's lookups, updates and bulk writes against small seeded jobs. Seed
 * builds the samples and SeedResults adds results on top of them, so tests that filter by flags,
 * digest or standards call SeedResults. Each test starts on a database reset in the constructor,
 * and Ids sorts the returned sample IDs so the assertions do not depend on row order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleDataControllerTests
    {
        /// <summary>
        /// Both controllers are created fresh with each test instance; results is used to seed and
        /// check Result rows.
        /// </summary>
        private readonly SampleDataController samples = new SampleDataController();
        private readonly ResultDataController results = new ResultDataController();

        public SampleDataControllerTests()
        {
            // Runs before each test, so the fixed SampleIDs set in Seed do not collide between
            // tests.
            Database.Fresh();
        }

        /// <summary>
        /// Job 1: samples 1 (category 13, "A", root), 2 (category 2, "B", child of 1), 3
        /// (category 13, "C"); job 2: sample 4 ("D").
        /// </summary>
        private void Seed()
        {
            samples.InsertMany(new List<Sample>
            {
                new Sample { SampleID = 1, JobID = 1, SampleCategoryID = 13, LocationID = 3, StatusID = 1, ClientSampleNo = "A", SealNumber = "S1", CoalCondition = "Wet" },
                new Sample { SampleID = 2, JobID = 1, SampleCategoryID = 2, LocationID = 3, StatusID = 1, ClientSampleNo = "B", ParentSampleID = 1, SealNumber = "S2" },
                new Sample { SampleID = 3, JobID = 1, SampleCategoryID = 13, LocationID = 3, StatusID = 2, ClientSampleNo = "C", FinalCondition = "Dry", CoalCondition = "Wet" },
                new Sample { SampleID = 4, JobID = 2, SampleCategoryID = 13, ClientSampleNo = "D" }
            });
        }

        private static IEnumerable<long> Ids(IEnumerable<Sample> list)
        {
            // Sorting makes an unordered query result comparable with a fixed array.
            return list.Select(s => s.SampleID).OrderBy(id => id);
        }

        [Fact]
        public void GetsTheSampleOfJobCategoryLocationAndStatus()
        {
            Seed();
            // The second argument is matched as the category (13) and the third as the location
            // (3); with status 2 this finds sample 3 only.
            Assert.Equal(3, samples.GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID(1, 13, 3, 2).SampleID);
            // Swapping those two values finds no sample and gives null.
            Assert.Null(samples.GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID(1, 3, 13, 2));
        }

        [Fact]
        public void GetsSamplesByIdsWithTheirRootClientSampleNo()
        {
            Seed();
            // IDs are given as comma-separated text in any order; the result is sorted by ID
            // before comparing.
            Assert.Equal(new[] { "A", "B" }, samples.GetSamplesBySampleIds("2,1").OrderBy(s => s.SampleID).Select(s => s.ClientSampleNo));
            // With true, each sample takes its root's ClientSampleNo: sample 2's parent is 1, so
            // both read "A".
            Assert.Equal(new[] { "A", "A" }, samples.GetSamplesBySampleIds("2,1", true).Select(s => s.ClientSampleNo));
        }

        [Fact]
        public void GetsSamplesByClientSampleNos()
        {
            Seed();
            // A space after the comma still matches "D", and the two samples come from different
            // jobs.
            Assert.Equal(new long[] { 2, 4 }, Ids(samples.GetSamplesByClientSampleNos("B, D")));
            // With true, sample 2's number is replaced by that of its root sample 1, "A".
            Assert.Equal("A", samples.GetSamplesByClientSampleNos("B", true).Single().ClientSampleNo);
        }

        [Fact]
        public void GetsSamplesByJobAndManyJobsAsJson()
        {
            Seed();
            Assert.Equal(new long[] { 1, 2, 3 }, Ids(samples.GetSamplesByJobID(1)));
            // Job IDs are passed as JSON array text.
            Assert.Equal(new long[] { 4 }, Ids(samples.GetSamplesByManyJobIDs("[2]")));
            // "[1,2]" covers all four seeded samples.
            Assert.Equal(4, samples.GetSamplesByManyJobIDs("[1,2]").Count);
            // Null text throws a plain Exception.
            Assert.Throws<Exception>(() => samples.GetSamplesByManyJobIDs(null));
        }

        [Fact]
        public void GetsPrepAndWeighingSamplesAndSamplesOfACategory()
        {
            Seed();
            // Sample 4 is job 2's only sample, and it is returned.
            Assert.Equal(new long[] { 4 }, Ids(samples.GetPrepLOVAndWeighingSamplesByJobID(2)));
            // Samples 1 and 3 are job 1's category-13 samples; sample 2 is category 2.
            Assert.Equal(new long[] { 1, 3 }, Ids(samples.GetSamplesByJobIDAndSampleCategoryID(1, 13)));
        }

        /// <summary>
        /// Results of job 1 in digest D: sample 1 Fe unflagged, sample 2 Fe flagged 4, sample 3 Cu
        /// unflagged but a standard.
        /// </summary>
        private void SeedResults()
        {
            // The samples are seeded first so the sample queries have rows to return alongside the
            // results.
            Seed();
            // The fourth result is in digest X, so it drops out of every digest-D query below.
            results.InsertMany(new List<Result>
            {
                new Result { JobID = 1, SampleID = 1, DigestCode = "D", ElementSymbol = "Fe" },
                new Result { JobID = 1, SampleID = 2, DigestCode = "D", ElementSymbol = "Fe", Flags = 4 },
                new Result { JobID = 1, SampleID = 3, DigestCode = "D", ElementSymbol = "Cu", Flags = 0, StandardID = 8 },
                new Result { JobID = 1, SampleID = 2, DigestCode = "X", ElementSymbol = "Fe" }
            });
        }

        [Fact]
        public void GetsSamplesWithUnflaggedResultsForPrinting()
        {
            SeedResults();
            // Sample 2's only digest-D result carries flag 4, so it is excluded; a null digest
            // throws.
            Assert.Equal(new long[] { 1, 3 }, Ids(samples.GetSampleWithNoFlagsForPrinting(1, "D")));
            Assert.Throws<Exception>(() => samples.GetSampleWithNoFlagsForPrinting(1, null));
        }

        [Fact]
        public void GetsSamplesWhoseResultsLackTheFlags()
        {
            SeedResults();
            // No result carries flag 1 or 2, and with no element given all three job-1 samples are
            // returned.
            Assert.Equal(new long[] { 1, 2, 3 }, Ids(samples.GetSampleByJobIDWithNoFlags(1, "D", "", "1,2")));
            // Limited to Fe: flag 4 excludes sample 2, and sample 3 has no Fe result, which leaves
            // sample 1.
            Assert.Equal(new long[] { 1 }, Ids(samples.GetSampleByJobIDWithNoFlags(1, "D", "Fe", "4")));
            Assert.Throws<Exception>(() => samples.GetSampleByJobIDWithNoFlags(1, null, "", ""));
        }

        [Fact]
        public void GetsSamplesWithNoFlagsLeavingOutStandards()
        {
            SeedResults();
            // Sample 3's result has a StandardID, so it is left out; sample 2 stays despite flag 4
            // when the last argument is empty.
            Assert.Equal(new long[] { 1, 2 }, Ids(samples.GetSampleWithNoFlagsAndExcludeStd(1, "D", "any", "Fe,Cu", "")));
            Assert.Throws<Exception>(() => samples.GetSampleWithNoFlagsAndExcludeStd(1, null, "", "", ""));
        }

        [Fact]
        public void GetManyByJobIDGathersTheJobsSamples()
        {
            Seed();
            // A list of job IDs gathers the samples of both jobs; a null list throws.
            Assert.Equal(new long[] { 1, 2, 3, 4 }, Ids(samples.GetManyByJobID(new List<long> { 1, 2 })));
            Assert.Throws<Exception>(() => samples.GetManyByJobID(null));
        }

        [Fact]
        public void UpdateFinalSampleConditionTakesTheRecordedCondition()
        {
            Seed();
            // Listed samples without a final condition take their CoalCondition; sample 3 keeps
            // its existing "Dry", and unlisted sample 2 stays null.
            samples.UpdateFinalSampleCondition(new List<long> { 1, 3 });
            Assert.Equal(new[] { "Wet", null, "Dry" }, samples.GetSamplesByJobID(1).OrderBy(s => s.SampleID).Select(s => s.FinalCondition));
        }

        [Fact]
        public void SampleDmXmlUpdatesOldInsertsNewAndDropsUnlistedSamplesOfTheJob()
        {
            Seed();
            // Gives sample 3 a result, so the call below must remove that result along with the
            // sample.
            results.InsertOne(new Result { JobID = 1, SampleID = 3 });
            Sample first = samples.GetOne(1);
            first.ClientSampleNo = "A2";
            var added = new Sample { JobID = 1, SampleCategoryID = 13, ClientSampleNo = "E" };
            // Passed by ref as null and filled in by the call with job XML.
            string xml = null;

            // The list holds an edited sample 1, an unchanged sample 2 and a new sample; sample 3
            // is left out.
            var stored = samples.SampleDMXML(new List<Sample> { first, samples.GetOne(2), added }, ref xml, new List<long> { 1, 2 });

            Assert.StartsWith("<JOB><Sample>", xml);
            Assert.Equal(new[] { "A2", "B", "E" }, stored.Select(s => s.ClientSampleNo));
            // The new sample gets a fresh ID above the four seeded ones.
            Assert.True(stored[2].SampleID > 4);
            // Job 1 now holds 1, 2 and the new sample; sample 3 is deleted because it was not in
            // the list.
            Assert.Equal(new[] { 1L, 2L, stored[2].SampleID }, Ids(samples.GetSamplesByJobID(1)));
            // The deleted sample's result is removed too.
            Assert.Empty(results.GetAll());
            // Sample 4 belongs to job 2 and is untouched.
            Assert.NotNull(samples.GetOne(4));
        }

        [Fact]
        public void SampleDmXmlWithoutTextInsertsTheNewSamples()
        {
            // Called with only the list, the method still inserts the new sample.
            var stored = samples.SampleDMXML(new List<Sample> { new Sample { JobID = 5, SampleCategoryID = 1, ClientSampleNo = "N", CatchWeigth = 2.5m } });
            Assert.Equal("N", samples.GetOne(stored.Single().SampleID).ClientSampleNo);
        }

        [Fact]
        public void InsertMultipleWithTransactionAddsAllOrNone()
        {
            Seed();
            var added = samples.InsertMultipleWithTransaction(new List<Sample> { new Sample { JobID = 3 }, new Sample { JobID = 3 } });
            // The four seeded samples take IDs 1 to 4, so the two inserted ones get 5 and 6.
            Assert.Equal(new long[] { 5, 6 }, added.Select(s => s.SampleID));
            // A null entry makes the call fail.
            Assert.ThrowsAny<Exception>(() => samples.InsertMultipleWithTransaction(new List<Sample> { new Sample { JobID = 4 }, null }));
            // The job-4 sample placed before the null is not kept either, so nothing is saved
            // unless everything is.
            Assert.Empty(samples.GetSamplesByJobID(4));
        }

        [Fact]
        public void UpdateSamplesInitialMassXmlSetsOrClearsTheMass()
        {
            Seed();
            // Gives sample 2 a mass first, so the null below has a value to clear.
            samples.UpdateOne(new Sample { SampleID = 2, JobID = 1, SampleCategoryID = 2, InitialMass = 4m });
            // Each key is a SampleID; a decimal sets the mass and null clears it.
            samples.UpdateSamplesInitialMassXML(new Dictionary<long, decimal?> { { 1, 12.5m }, { 2, null } });
            Assert.Equal(12.5m, samples.GetOne(1).InitialMass);
            // Updating the mass leaves the other fields unchanged.
            Assert.Equal("A", samples.GetOne(1).ClientSampleNo);
            Assert.Null(samples.GetOne(2).InitialMass);
        }

        [Fact]
#pragma warning disable CS0618
        public void GetsSamplesBySealNumbersAndIdLists()
        {
            // These lookup methods are marked obsolete, so warning CS0618 is turned off around the
            // test; seal numbers, ID lists and JSON ID arrays are all given as text.
            Seed();
            Assert.Equal(new long[] { 1, 2 }, Ids(samples.GetManySamplesBySealNumber("S1,S2")));
            Assert.Equal(new long[] { 3, 4 }, Ids(samples.GetManySamplesBySampleIDs("4,3")));
            Assert.Equal(new long[] { 1, 4 }, Ids(samples.GetManySamplesByJsonSampleIDs("[1,4]")));
        }
#pragma warning restore CS0618

        [Fact]
        public void UpdateSampleStatusForAcceptedJobGivesTheSamplesTheJobsStatus()
        {
            Seed();
            // Gives job 1 status 7 so the samples have a status to copy.
            new JobDataController().InsertOne(new Job { JobID = 1, StatusID = 7 });
            samples.UpdateSampleStatusForAcceptedJob(1);
            Assert.All(samples.GetSamplesByJobID(1), s => Assert.Equal(7, s.StatusID));
            // Sample 4 is in job 2, so its status stays null.
            Assert.Null(samples.GetOne(4).StatusID);
        }
    }
}
