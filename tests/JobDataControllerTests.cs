/*
 * Exercises the job controller on a database reset before each test. It covers lookups and
 * searches, prebook and prep ordering, planning updates, locking with audit records, inserts with
 * a caller-chosen ID, sample-count ranking, and rebuilding a job's lab sections from its tests.
 * The helpers insert jobs and render results as comma-joined strings, so each assertion checks
 * both membership and order.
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
    public class JobDataControllerTests
    {
        private readonly JobDataController jobs = new JobDataController();

        public JobDataControllerTests()
        {
            Database.Fresh();
        }

        /// <summary>
        /// Inserts the jobs in the order given and returns them as stored. The prebook test uses
        /// the returned list to reorder jobs.
        /// </summary>
        private List<Job> SaveJobs(params Job[] saved)
        {
            return jobs.InsertMany(saved.ToList());
        }

        /// <summary>
        /// Joins IDs in the order returned, so assertions on this string also check ordering.
        /// </summary>
        private static string Ids(IEnumerable<Job> found)
        {
            return string.Join(",", found.Select(j => j.JobID));
        }

        /// <summary>
        /// Reads one Job property by name, using reflection, for every job sorted by JobID. A null
        /// value joins as an empty entry, so "7,1," ends with a null.
        /// </summary>
        private string Column(string column)
        {
            return string.Join(",", jobs.GetAll().OrderBy(j => j.JobID).Select(j => typeof(Job).GetProperty(column).GetValue(j)));
        }

        [Fact]
        public void ReadsJobsByTypeLocationStatusAndName()
        {
            SaveJobs(new Job { JobTypeID = 1, LocationID = 2, StatusID = 3, JobName = "Coal" },
                new Job { JobTypeID = 2, LocationID = 2, StatusID = 3, JobName = "Iron" },
                new Job { JobTypeID = 1, LocationID = 2, StatusID = 4, JobName = "Coal" });

            // Type 2, location 2 and status 3 identify job 2. No job has type 2 with status 4, so
            // that lookup gives null.
            Assert.Equal(2, jobs.GetJobByJobTypeIDAndByLocationIDAndByStatusID(2, 2, 3).JobID);
            Assert.Null(jobs.GetJobByJobTypeIDAndByLocationIDAndByStatusID(2, 2, 4));
            Assert.Equal("1,2", Ids(jobs.GetManyJobByLocationIDAndStatusID(2, 3)));
            Assert.Equal("1,3", Ids(jobs.GetManyJobByJobName("Coal")));
            // The result follows the order of the ID list, so 3 comes before 1. An empty list
            // yields an empty result.
            Assert.Equal("3,1", Ids(jobs.GetManyJobByJobID(new List<long> { 3, 1 })));
            Assert.Empty(jobs.GetManyJobByJobID(new List<long>()));
        }

        [Fact]
        public void SearchByJobNameAppliesTheOperatorAtTheLocation()
        {
            SaveJobs(new Job { LocationID = 1, JobName = "Coal 1" }, new Job { LocationID = 1, JobName = "Iron" }, new Job { LocationID = 2, JobName = "Coal 2" });

            // Both "Coal" jobs start with the text, but job 3 is at location 2, so only job 1 is
            // returned. Under Like, "o" occurs in both location 1 names.
            Assert.Equal("1", Ids(jobs.SearchByJobName("Coal", 1, (int)WCFSearchParameter.Opcodes.StartsWith)));
            Assert.Equal("1,2", Ids(jobs.SearchByJobName("o", 1, (int)WCFSearchParameter.Opcodes.Like)));
        }

        [Fact]
        public void SummaryByStatusNarrowsByClientPriorityAndLocation()
        {
            SaveJobs(new Job { StatusID = 1, ClientID = 5, PriorityID = 1, LocationID = 1 },
                new Job { StatusID = 1, ClientID = 5, PriorityID = 2, LocationID = 2 },
                new Job { StatusID = 1, ClientID = 6, PriorityID = 3, LocationID = 1 },
                new Job { StatusID = 2, ClientID = 5, PriorityID = 1, LocationID = 1 });

            // Status 1 covers jobs 1 to 3. Adding client 5 keeps 1 and 2, and the empty priority
            // string adds no filter.
            Assert.Equal("1,2,3", Ids(jobs.GetJobSummaryByStatus(1, null, null, null)));
            Assert.Equal("1,2", Ids(jobs.GetJobSummaryByStatus(1, 5, "", null)));
            // The priority list "1, 3" is comma separated with spaces and keeps jobs 1 and 3.
            // Client 5 with location 2 leaves job 2 alone.
            Assert.Equal("1,3", Ids(jobs.GetJobSummaryByStatus(1, null, "1, 3", null)));
            Assert.Equal("2", Ids(jobs.GetJobSummaryByStatus(1, 5, null, 2)));
        }

        [Fact]
        public void ExistingJobIDsMatchEveryGivenFilter()
        {
            SaveJobs(new Job { LocationID = 1, ClientID = 5, StatusID = 1, JobName = "A", PriorityID = 1, DateReceived = new DateTime(2024, 1, 10) },
                new Job { LocationID = 1, ClientID = 5, StatusID = 1, JobName = "B", PriorityID = 2, DateReceived = new DateTime(2024, 2, 10) },
                new Job { LocationID = 2, ClientID = 6, StatusID = 2, JobName = "A", PriorityID = 1, DateReceived = new DateTime(2024, 3, 10) });
            // With every slot null, GetListExistingJobIDs returns all three jobs.
            var search = new WCFSearchParameter { SearchInts = new int?[3], SearchStrings = new string[3], SearchDates = new DateTime?[2] };

            Assert.Equal(new long[] { 1, 2, 3 }, jobs.GetListExistingJobIDs(search));
            search.SearchInts[0] = 1;
            search.SearchDates[0] = new DateTime(2024, 2, 1);
            // With slot 0 of SearchInts at 1 and a date in slot 0 of SearchDates, only job 2
            // remains. Job 1 was received before that date.
            Assert.Equal(new long[] { 2 }, jobs.GetListExistingJobIDs(search));
            search.SearchInts[0] = null;
            search.SearchStrings[0] = "A";
            search.SearchStrings[2] = "1, 3, 9";
            // Clearing the integer slot and filtering by name "A" keeps jobs 1 and 3. The date
            // still excludes job 1, so job 3 remains, and the list in slot 2 includes its value.
            Assert.Equal(new long[] { 3 }, jobs.GetListExistingJobIDs(search));
            search.SearchStrings[1] = "2";
            // Adding "2" in slot 1 excludes job 3 as well. Every filter given must hold at once.
            Assert.Empty(jobs.GetListExistingJobIDs(search));
        }

        [Fact]
        public void PrebookOrdersRunUpDownOrAsGiven()
        {
            var saved = SaveJobs(new Job(), new Job(), new Job());

            // Numbering follows list position from 1 upward, so job 3 gets 1, job 1 gets 2 and job
            // 2 gets 3. Read in JobID order, that is "2,3,1".
            jobs.UpdateJobPreBookOrder(new List<Job> { saved[2], saved[0], saved[1] });
            Assert.Equal("2,3,1", Column("PrebookSummaryOrder"));

            // The descending form counts down from the list length, so job 3 gets 3, job 1 gets 2
            // and job 2 gets 1.
            jobs.UpdateJobPreBookOrderDesc(new List<Job> { saved[2], saved[0], saved[1] });
            Assert.Equal("2,1,3", Column("PrebookSummaryOrder"));

            // Only the listed jobs change. Job 1 gets 7, job 3 is cleared to null, and job 2 keeps
            // 1 from the previous step.
            jobs.UpdatePrebookOrderJobIDPrebookNo(new List<KeyValuePair<long, int?>> { new KeyValuePair<long, int?>(1, 7), new KeyValuePair<long, int?>(3, null) });
            Assert.Equal("7,1,", Column("PrebookSummaryOrder"));
        }

        [Fact]
        public void PrepOrderChangesOnlyJobsOfThePriority()
        {
            SaveJobs(new Job { PriorityID = 1 }, new Job { PriorityID = 1 }, new Job { PriorityID = 2 });

            // Only priority 1 jobs take their new value, so job 2 gets 1 and job 1 gets 2. Job 3
            // has priority 2 and keeps a null PrepOrder despite being listed.
            jobs.UpdatePrepOrder(new List<KeyValuePair<long, int?>> { new KeyValuePair<long, int?>(2, 1), new KeyValuePair<long, int?>(1, 2), new KeyValuePair<long, int?>(3, 3) }, 1);

            Assert.Equal("2,1,", Column("PrepOrder"));
        }

        [Fact]
        public void UpdateTfdEfdWritesTheJobsPlanning()
        {
            SaveJobs(new Job { JobName = "Kept" }, new Job());

            // Writes location 4, client 5, client address 6, site 7, target days 10, estimated
            // days 12, production list priority 3 and the received date onto job 1. JobName is
            // left as it was.
            jobs.UpdateJobTFDEFD(1, 4, 5, 6, 7, 10, 12, 3, new DateTime(2024, 5, 1));

            Job job = jobs.GetOne(1L);
            Assert.Equal("4 5 6 7 10 12 3 2024-05-01 Kept", string.Join(" ", job.LocationID, job.ClientID, job.ClientAddressID, job.SiteID, job.TargetDaysToFinish,
                job.EstimatedDaysToFinish, job.ProductionListPriority, job.DateReceived.Value.ToString("yyyy-MM-dd"), job.JobName));
            // Job 2 must be untouched.
            Assert.Null(jobs.GetOne(2L).TargetDaysToFinish);
        }

        [Fact]
        public void LockWritesTheLockAndItsAudit()
        {
            SaveJobs(new Job());
            var on = new DateTime(2024, 5, 1, 9, 30, 0);

            // Locks job 1 and records an audit with a detail line. The second call targets job 9,
            // which does not exist, and must write nothing, which is why the test expects a single
            // detail.
            jobs.LockJobWithAudit(1, "ann", on, "Job locked", "Locked for weighing", 4, 2);
            jobs.LockJobWithAudit(9, "ann", on, "Job locked", "No such job", 4, 2);

            Job job = jobs.GetOne(1L);
            Assert.Equal("ann " + on, job.LockedBy + " " + job.LockedOn);
            AuditDetail detail = new AuditDetailDataController().GetAll().Single();
            // The detail takes audit type 2, the user, the detail text, the job ID as EventID and
            // "Job" as EventType. Its parent audit takes the audit text and location 4.
            Assert.Equal("2 ann Locked for weighing 1 Job", string.Join(" ", detail.AuditTypeID, detail.CreatedBy, detail.Description, detail.EventID, detail.EventType));
            Audit audit = new AuditDataController().GetOne(detail.AuditID.Value);
            Assert.Equal("Job locked 4", audit.Description + " " + audit.LocationID);
        }

        [Fact]
        public void GetAndLockLocksOnlyWhenAskedAndNotHeldByAnother()
        {
            SaveJobs(new Job(), new Job { LockedBy = "bob" });

            // Reading without the lock flag leaves job 1 unlocked. With the flag it becomes locked
            // by "ann".
            Assert.Null(jobs.GetAndLockJobWithDetail(1, false, "ann", DateTime.Today, "a", "b", 1, 1).LockedBy);
            Assert.Equal("ann", jobs.GetAndLockJobWithDetail(1, true, "ann", DateTime.Today, "a", "b", 1, 1).LockedBy);
            // Job 2 is already held by "bob", so it stays his. A job that does not exist gives
            // null. Only the one successful lock writes an audit.
            Assert.Equal("bob", jobs.GetAndLockJobWithDetail(2, true, "ann", DateTime.Today, "a", "b", 1, 1).LockedBy);
            Assert.Null(jobs.GetAndLockJobWithDetail(3, true, "ann", DateTime.Today, "a", "b", 1, 1));
            Assert.Single(new AuditDataController().GetAll());
        }

        [Fact]
        public void BunkJobKeepsItsNewIDAndRefusesAStoredOne()
        {
            SaveJobs(new Job());

            // A given JobID of 40 is kept. The next job without an ID gets 41, one past the
            // highest stored.
            Assert.Equal(40, jobs.InsertOneBunk(new Job { JobID = 40 }).JobID);
            Assert.Equal(41, jobs.InsertOneBunk(new Job()).JobID);
            // Reusing the stored ID 1 throws InvalidOperationException instead of overwriting job
            // 1.
            Assert.Throws<InvalidOperationException>(() => jobs.InsertOneBunk(new Job { JobID = 1 }));
            Assert.Equal("1,40,41", Ids(jobs.GetAll().OrderBy(j => j.JobID)));
        }

        [Fact]
        public void TopJobsAreThoseWithTheMostSamples()
        {
            SaveJobs(new Job(), new Job(), new Job());
            // Job 2 gets three samples and job 1 gets one, while job 3 has none.
            new SampleDataController().InsertMany(new[] { 2L, 1, 2, 2 }.Select(id => new Sample { JobID = id }).ToList());

            // Ranking by sample count gives job 2 before job 1. Job 3, with no samples, does not
            // appear.
            Assert.Equal("2,1", Ids(jobs.GetTopJobsWithMostSamples(null)));
        }

        /// <summary>
        /// Seeds schemes 5, 6 and 7 on lab sections 100, 200 and 300. Scheme 5 has two reported
        /// elements, one with nonzero Flags. Scheme 6 has one reported and one unreported element,
        /// and scheme 7 has none. Sections 11 and 21 reuse the names of 100 and 200 at location 3.
        /// </summary>
        private void SaveSchemes()
        {
            new SchemeDataController().InsertMany(new List<Scheme>
            {
                new Scheme { SchemeID = 5, LabSectionID = 100 }, new Scheme { SchemeID = 6, LabSectionID = 200 }, new Scheme { SchemeID = 7, LabSectionID = 300 }
            });
            new SchemeElementDataController().InsertMany(new List<SchemeElement>
            {
                new SchemeElement { SchemeID = 5, Reported = true, Flags = 32 }, new SchemeElement { SchemeID = 5, Reported = true, Flags = 0 },
                new SchemeElement { SchemeID = 6, Reported = true, Flags = 0 }, new SchemeElement { SchemeID = 6, Reported = false, Flags = 0 }
            });
            new LabSectionsDataController().InsertMany(new List<LabSection>
            {
                new LabSection { LabSectionID = 100, LabSectionName = "Assay" }, new LabSection { LabSectionID = 200, LabSectionName = "Prep" },
                new LabSection { LabSectionID = 11, LabSectionName = "Assay", LocationID = 3 }, new LabSection { LabSectionID = 21, LabSectionName = "Prep", LocationID = 3 }
            });
        }

        /// <summary>
        /// Renders a job's lab sections as "suite section&gt;lab section:total", ordered by suite
        /// section.
        /// </summary>
        private static string Sections(long jobID)
        {
            return string.Join(",", new JobLabSectionDataController().GetManyByJobID(jobID).OrderBy(s => s.SuiteLabSectionID)
                .Select(s => s.SuiteLabSectionID + ">" + s.LabSectionID + ":" + s.TotalScheme));
        }

        [Fact]
        public void ResetLabSectionsFollowsTheJobsTests()
        {
            SaveJobs(new Job { DivisionID = 1 });
            SaveSchemes();
            new TestDataController().InsertMany(new List<Test> { new Test { JobID = 1, SuiteID = 5, LocationID = 3 }, new Test { JobID = 1, SuiteID = 6, LocationID = 3 } });
            // Seeds a current row for section 100, and a stale row for section 300, which no test
            // of the job uses.
            new JobLabSectionDataController().InsertMany(new List<JobLabSection>
            {
                new JobLabSection { JobID = 1, SuiteLabSectionID = 100, LabSectionID = 11 }, new JobLabSection { JobID = 1, SuiteLabSectionID = 300, LabSectionID = 31 }
            });

            jobs.ResetLabSectionsAsPerTests(1);

            // The tests at location 3 use schemes 5 and 6. Those map to the same-named location 3
            // sections 11 and 21, with totals equal to their reported elements, 2 and 1. The stale
            // row for section 300 is gone.
            Assert.Equal("100>11:2,200>21:1", Sections(1));
        }

        [Fact]
        public void ResetForDivisionFiveTakesMappedSamplesAndFlaggedSchemesOnly()
        {
            SaveJobs(new Job { DivisionID = 5 });
            SaveSchemes();
            // Only the first sample, with category 13, has tests on schemes 5 and 6. The category
            // 1 sample has the test on scheme 7.
            var samples = new SampleDataController().InsertMany(new List<Sample> { new Sample { JobID = 1, SampleCategoryID = 13 }, new Sample { JobID = 1, SampleCategoryID = 1 } });
            new TestDataController().InsertMany(new List<Test>
            {
                new Test { JobID = 1, SampleID = samples[0].SampleID, SuiteID = 5, LocationID = 3 },
                new Test { JobID = 1, SampleID = samples[0].SampleID, SuiteID = 6, LocationID = 3 },
                new Test { JobID = 1, SampleID = samples[1].SampleID, SuiteID = 7, LocationID = 3 }
            });
            // Adds one more scheme 6 element, unreported and with null Flags, so scheme 6 still
            // has no element with nonzero Flags.
            new SchemeElementDataController().InsertOne(new SchemeElement { SchemeID = 6, Reported = false, Flags = null });

            jobs.ResetLabSectionsAsPerTests(1);
            // Job ID 0 matches no job, and this call must leave job 1's sections as the first call
            // set them.
            jobs.ResetLabSectionsAsPerTests(0);

            // Only scheme 5 remains, mapped to section 11, and its total stays 2.
            Assert.Equal("100>11:2", Sections(1));
        }

        [Fact]
        public void SearchFiltersTheJobIdAndStatusSlots()
        {
            SaveJobs(new Job { StatusID = 3 }, new Job { StatusID = 4 }, new Job { StatusID = 3 });
            // Starting from an empty search, the test sets one slot at a time.
            var search = Records.EmptySearch();

            // Slot 0 of SearchBigInts selects job 2 by ID.
            search.SearchBigInts[0] = 2;
            Assert.Equal("2", Ids(jobs.Search(search)));
            search.SearchBigInts[0] = null;
            // Clearing that slot and setting slot 14 of SearchInts to 3 keeps the status 3 jobs, 1
            // and 3.
            search.SearchInts[14] = 3;
            Assert.Equal("1,3", Ids(jobs.Search(search)));
        }
    }
}
