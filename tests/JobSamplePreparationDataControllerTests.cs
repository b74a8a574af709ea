/*
 * Runs the sample-preparation queries against a three-job fixture that the constructor builds. The
 * fixture holds the preparations, job locations and job clients, sample rows written with raw SQL,
 * and a minerals row for job 2 only. Each test reads this fixture through a different filter and
 * compares the job IDs returned, in order, by way of the Jobs helper.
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
    public class JobSamplePreparationDataControllerTests
    {
        private readonly JobSamplePreparationDataController preparations = new JobSamplePreparationDataController();

        public JobSamplePreparationDataControllerTests()
        {
            Database.Fresh();
            // Job 1 is set up on the 2nd and jobs 2 and 3 on the 1st. Only job 2 has a finished
            // date, which the prep-status test depends on.
            preparations.InsertOne(new JobSamplePreparation { JobID = 1, SetupOn = new DateTime(2024, 1, 2) });
            preparations.InsertOne(new JobSamplePreparation { JobID = 2, SetupOn = new DateTime(2024, 1, 1), PrepFinishedDate = new DateTime(2024, 1, 3) });
            preparations.InsertOne(new JobSamplePreparation { JobID = 3, SetupOn = new DateTime(2024, 1, 1) });
            // Jobs 1 and 2 sit at location 7 and job 3 at location 8.
            new JobLocationDataController().InsertMany(new List<JobLocation> { new JobLocation { JobID = 1, LocationID = 7 }, new JobLocation { JobID = 2, LocationID = 7 }, new JobLocation { JobID = 3, LocationID = 8 } });
            // Jobs 1 and 3 belong to client 5 and job 2 to client 6.
            new JobClientDataController().InsertMany(new List<JobClient> { new JobClient { JobID = 1, ClientID = 5 }, new JobClient { JobID = 3, ClientID = 5 }, new JobClient { JobID = 2, ClientID = 6 } });
            // Job 3's client sample number is the only one that does not start with "CS-", so the
            // pattern search leaves it out.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Sample (SampleID, JobID, ClientSampleNo) VALUES (10, 1, 'CS-1'), (11, 2, 'CS-2'), (12, 3, 'XX-3')");
            // Only job 2 gets a minerals row, which lets the minerals query tell it apart from job
            // 1 at the same location.
            new JobMineralsDataController().InsertOne(new Job { JobID = 2 });
        }

        private static IEnumerable<long> Jobs(IEnumerable<JobSamplePreparation> items)
        {
            // JobID is read through Value, so a preparation without a job ID would throw here.
            // Every fixture row has one.
            return items.Select(p => p.JobID.Value);
        }

        [Fact]
        public void GetByJobIDAndByIDs()
        {
            Assert.Equal(new[] { 2L }, Jobs(preparations.GetJobSamplePreparationByJobID(2)));
            string xml = Global.XMLStringBuilder("Jobs", "JobID", new List<string> { "1", "3" });
            // The XML list names jobs 1 and 3, which come back in that order.
            Assert.Equal(new[] { 1L, 3L }, Jobs(preparations.GetManyByIDS(xml, JobSamplePreparationGetMany.JobID)));
            // A null ID list raises a plain Exception instead of returning an empty result.
            Assert.Throws<Exception>(() => preparations.GetManyByIDS(null, JobSamplePreparationGetMany.JobID));
        }

        [Fact]
        public void ByLocationMineralsClientAndSamples()
        {
            Assert.Equal(new[] { 1L, 2L }, Jobs(preparations.GetAllFromJobSamplePreparation(7)));
            // A null location applies no location filter and returns all three preparations.
            Assert.Equal(3, preparations.GetAllFromJobSamplePreparation(null).Count);
            // Location 7 holds jobs 1 and 2, but only job 2 has a minerals row.
            Assert.Equal(new[] { 2L }, Jobs(preparations.GetAllFromJobSamplePreparationMinerals(7)));
            Assert.Empty(preparations.GetAllFromJobSamplePreparationMinerals(8));
            Assert.Equal(new[] { 1L, 3L }, Jobs(preparations.GetJobSamplePreparationByClientID(5)));
            // The sample IDs arrive as one comma-separated string that contains a space. Samples
            // 10 and 12 belong to jobs 1 and 3.
            Assert.Equal(new[] { 1L, 3L }, Jobs(preparations.GetJobSamplePreparationByManySampleID("10, 12")));
            Assert.Throws<Exception>(() => preparations.GetJobSamplePreparationByManySampleID(""));
        }

        [Fact]
        public void CustomSearchNarrowsByEachGivenOption()
        {
            // Location 7 gives jobs 1 and 2, and client 5 gives jobs 1 and 3. Their intersection
            // is job 1.
            Assert.Equal(new[] { 1L }, Jobs(preparations.GetJobSamplePreparationByCustomSearchOptions(7, null, 5, null, null)));
            // The pattern "CS-%" matches the samples of jobs 1 and 2. The second and fifth
            // arguments do not remove either job here.
            Assert.Equal(new[] { 1L, 2L }, Jobs(preparations.GetJobSamplePreparationByCustomSearchOptions(null, "any", null, "CS-%", 4)));
            Assert.Equal(3, preparations.GetJobSamplePreparationByCustomSearchOptions(null, null, null, null, null).Count);
        }

        [Fact]
        public void PrepStatusListsTheUnfinishedOldestFirst()
        {
            // Job 2 is finished and drops out. Job 3, set up on the 1st, comes before job 1, set
            // up on the 2nd.
            Assert.Equal(new[] { 3L, 1L }, Jobs(preparations.GetSamplePrepStatus()));
        }

        [Fact]
        public void DeleteByJobIDRemovesThatJobsPreparations()
        {
            preparations.DeleteJobPreparationByJobID(1);
            // Deleting a job ID that has no preparations does not throw and leaves the table as it
            // was.
            preparations.DeleteJobPreparationByJobID(0);
            Assert.Equal(new[] { 2L, 3L }, Jobs(preparations.GetAll()));
        }

        [Fact]
        public void PrepChecksUpdateEveryPreparationOfTheJob()
        {
            // A second job 1 preparation shows that the update reaches every row of the job, not
            // just one.
            preparations.InsertOne(new JobSamplePreparation { JobID = 1, CheckedBy = "old" });

            preparations.UpdateManyJobSamplePreparationPrepChecksXML(new List<JobSamplePreparation>
            {
                new JobSamplePreparation { JobID = 1, PulverizerStatusID = 4, PrepFinishedBy = "ann", PrepFinishedDate = new DateTime(2024, 3, 1, 14, 5, 0) }
            });

            var updated = preparations.GetJobSamplePreparationByJobID(1);
            // Both job 1 rows get the pulverizer status, the finisher and the finish date, with
            // the time of day kept.
            Assert.All(updated, p => Assert.Equal(4, p.PulverizerStatusID));
            Assert.All(updated, p => Assert.Equal("ann", p.PrepFinishedBy));
            Assert.All(updated, p => Assert.Equal(new DateTime(2024, 3, 1, 14, 5, 0), p.PrepFinishedDate));
            // CheckedBy is not set on the update item and comes back null, so the update also
            // writes fields left unset.
            Assert.All(updated, p => Assert.Null(p.CheckedBy));
            // Job 3 is not in the update list and keeps its null status.
            Assert.Null(preparations.GetJobSamplePreparationByJobID(3).Single().PulverizerStatusID);
        }
    }
}
