/*
 * Checks that workflow details are read by job through the workflow rows they belong to. Both the
 * Get method and the Search method are tested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobTrackingWorkflowDetailDataControllerTests
    {
        public JobTrackingWorkflowDetailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void DetailsByJobFollowTheJobsWorkflowRows()
        {
            // InsertMany returns the stored rows, and the details below link to their generated
            // IDs.
            var workflows = new JobTrackingWorkflowDataController().InsertMany(new List<JobTrackingWorkflow>
            {
                new JobTrackingWorkflow { JobID = 5 }, new JobTrackingWorkflow { JobID = 6 }
            });
            var details = new JobTrackingWorkflowDetailDataController();
            details.InsertMany(new List<JobTrackingWorkflowDetail>
            {
                new JobTrackingWorkflowDetail { JobTrackingWorkflowID = workflows[0].JobTrackingWorkflowID, StatusID = 1 },
                new JobTrackingWorkflowDetail { JobTrackingWorkflowID = workflows[1].JobTrackingWorkflowID, StatusID = 2 },
                new JobTrackingWorkflowDetail { JobTrackingWorkflowID = workflows[0].JobTrackingWorkflowID, StatusID = 3 }
            });

            // Job 5's workflow row owns the details with status 1 and status 3, returned in insert
            // order.
            Assert.Equal(new int?[] { 1, 3 }, details.GetJobTrackingWorkflowDetailByJobID(5).Select(d => d.StatusID));
            // Job 6's single workflow row owns the detail with status 2.
            Assert.Equal(new int?[] { 2 }, details.SearchJobTrackingWorkflowDetailByJobID(6).Select(d => d.StatusID));
            // Job 7 has no workflow rows and therefore no details.
            Assert.Empty(details.GetJobTrackingWorkflowDetailByJobID(7));
        }
    }
}
