/*
 * Checks the priority tracking list for a location. It returns one row per job that has a valid
 * workflow step there, with a sample priority and the status of the job's current workflow detail.
 * The fixture mixes valid and invalid steps, two locations and a job whose sample has no priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobTrackingStatusDataControllerTests
    {
        public JobTrackingStatusDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void PriorityTrackingListsValidStepsOfTheLocationByPriorityWithCurrentStatus()
        {
            var details = new JobTrackingWorkflowDetailDataController();
            // The returned detail supplies the ID that is linked below as job 8's current step.
            var detail = details.InsertOne(new JobTrackingWorkflowDetail { StatusID = 4, IsValid = true, UpdatedOn = new DateTime(2024, 5, 1) });
            var workflows = new JobTrackingWorkflowDataController();
            workflows.InsertMany(new List<JobTrackingWorkflow>
            {
                new JobTrackingWorkflow { JobID = 7, AnalysisLocationID = 1, Sequence = 1, IsValid = true },
                new JobTrackingWorkflow { JobID = 8, AnalysisLocationID = 1, Sequence = 2, IsValid = true, CurrentJobTrackingWorkflowDetailID = detail.JobTrackingWorkflowDetailID },
                new JobTrackingWorkflow { JobID = 8, AnalysisLocationID = 1, Sequence = 3, IsValid = false },
                new JobTrackingWorkflow { JobID = 9, AnalysisLocationID = 2, Sequence = 1, IsValid = true }
            });
            // Job 8's samples have priorities 2 and 1, and job 7's only sample has none.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Sample (SampleID, JobID, Priority) VALUES (1, 8, 2), (2, 8, 1), (3, 7, NULL)");

            var rows = new JobTrackingStatusDataController().GetPriorityJobTracking(1);

            // Job 9 is at location 2, and job 8's invalid third step adds no row. Job 8, with
            // priority 1, sorts ahead of job 7, which has none.
            Assert.Equal(new long[] { 8, 7 }, rows.Select(r => r.JobID));
            // Job 8 shows 1, the smaller of its samples' priorities.
            Assert.Equal(new int?[] { 1, null }, rows.Select(r => r.Priority));
            // Job 8 takes status 4 from its current detail. Job 7 has no current detail.
            Assert.Equal(new int?[] { 4, null }, rows.Select(r => r.StatusID));
            // A location with no workflow steps yields an empty list.
            Assert.Empty(new JobTrackingStatusDataController().GetPriorityJobTracking(3));
        }
    }
}
