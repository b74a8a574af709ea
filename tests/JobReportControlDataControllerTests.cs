/*
 * Tests reading and deleting report controls by job, and the Search slot for flags.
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
    public class JobReportControlDataControllerTests
    {
        public JobReportControlDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetAndDeleteByJobID()
        {
            var controls = new JobReportControlDataController();
            controls.InsertMany(new List<JobReportControl> { new JobReportControl { JobID = 1, ClientID = 5 }, new JobReportControl { JobID = 2, ClientID = 6 }, new JobReportControl { JobID = 1, ClientID = 7 } });

            // Job 1's two controls come back in insert order, with clients 5 and 7.
            Assert.Equal(new int?[] { 5, 7 }, controls.GetJobReportControlJobID(1).Select(c => c.ClientID));
            // Only job 1's rows are deleted; job 2's row is left as the single remaining one.
            controls.DeleteJobReportControlByJobID(1);
            Assert.Empty(controls.GetJobReportControlJobID(1));
            Assert.Single(controls.GetAll());
        }

        [Fact]
        public void SearchFiltersTheFlagsSlot()
        {
            var controls = new JobReportControlDataController();
            controls.InsertMany(new List<JobReportControl> { new JobReportControl { JobID = 1, Flags = 2 }, new JobReportControl { JobID = 2, Flags = 4 } });
            var search = Records.EmptySearch();

            // Int slot 1 filters on flags, so 4 matches job 2's row and not job 1's row with flags
            // 2.
            search.SearchInts[1] = 4;
            Assert.Equal(new long?[] { 2 }, controls.Search(search).Select(c => c.JobID));
        }
    }
}
