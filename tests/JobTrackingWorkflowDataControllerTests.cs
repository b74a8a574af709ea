/*
 * Covers two things: the workflow lookup by job with an optional validity filter, and
 * SaveJobTracking, which takes a job ID, its workflow rows and its workflow details in one call. A
 * row that was already stored is updated and a row without an ID is inserted. Each detail is
 * stored against the workflow ID it names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobTrackingWorkflowDataControllerTests
    {
        private readonly JobTrackingWorkflowDataController workflows = new JobTrackingWorkflowDataController();

        public JobTrackingWorkflowDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchByJobFindsTheJobsRowsAndFiltersValidity()
        {
            workflows.InsertMany(new List<JobTrackingWorkflow>
            {
                new JobTrackingWorkflow { JobID = 5, IsValid = true, BelongsTo = "Job" },
                new JobTrackingWorkflow { JobID = 5, IsValid = false },
                new JobTrackingWorkflow { JobID = 6, IsValid = true }
            });

            // With no validity argument, both of job 5's rows come back, the valid one and the
            // invalid one.
            Assert.Equal(2, workflows.SearchJobTrackingWorkflowByJobID(5).Count);
            // Passing false keeps only the invalid row.
            Assert.Equal(new bool?[] { false }, workflows.SearchJobTrackingWorkflowByJobID(5, false).Select(w => w.IsValid));
            Assert.Empty(workflows.SearchJobTrackingWorkflowByJobID(4));
        }

        [Fact]
        public void SaveJobTrackingInsertsNewRowsAndUpdatesKeptOnes()
        {
            var kept = workflows.InsertOne(new JobTrackingWorkflow { JobID = 5, Sequence = 1, IsValid = true });
            // The sequence changes only in memory, so only the save can write it.
            kept.Sequence = 9;
            // The new row has no ID yet and a null validity.
            var added = new JobTrackingWorkflow { JobID = 5, Sequence = 2, IsValid = null };
            // The detail points at the kept row and carries a time with seconds, which must be
            // stored exactly.
            var detail = new JobTrackingWorkflowDetail { JobTrackingWorkflowID = kept.JobTrackingWorkflowID, StatusID = 3, UpdatedBy = "ann", UpdatedOn = new DateTime(2024, 1, 2, 15, 4, 5), IsValid = true };

            workflows.SaveJobTracking(5, new List<JobTrackingWorkflow> { kept, added }, new List<JobTrackingWorkflowDetail> { detail });

            // The kept row now reads 9, and the added row was inserted with 2.
            Assert.Equal(new int?[] { 9, 2 }, workflows.SearchJobTrackingWorkflowByJobID(5).Select(w => w.Sequence));
            // Exactly one detail is stored for job 5, reached through its workflow row.
            var stored = new JobTrackingWorkflowDetailDataController().GetJobTrackingWorkflowDetailByJobID(5).Single();
            Assert.Equal(3, stored.StatusID);
            Assert.Equal(new DateTime(2024, 1, 2, 15, 4, 5), stored.UpdatedOn);
        }

        [Fact]
        public void SaveJobTrackingWithoutRowsChangesNothingAndNullListsThrow()
        {
            // Empty lists write nothing.
            workflows.SaveJobTracking(5, new List<JobTrackingWorkflow>(), new List<JobTrackingWorkflowDetail>());
            Assert.Empty(workflows.GetAll());
            // A null workflow list throws NullReferenceException instead of being treated as
            // empty.
            Assert.Throws<NullReferenceException>(() => workflows.SaveJobTracking(5, null, new List<JobTrackingWorkflowDetail>()));
        }
    }
}
