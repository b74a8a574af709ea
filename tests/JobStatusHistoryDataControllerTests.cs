/*
 * Checks reading job status history by its own ID, reading the latest entry for a job, and running
 * an empty search.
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
    public class JobStatusHistoryDataControllerTests
    {
        public JobStatusHistoryDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetByIDAndTheJobsLatest()
        {
            var history = new JobStatusHistoryDataController();
            history.InsertMany(new List<JobStatusHistory> { new JobStatusHistory { JobID = 1 }, new JobStatusHistory { JobID = 1 }, new JobStatusHistory { JobID = 2 } });

            Assert.Equal(1L, history.GetJobStatusHistoryByJobStatusHistoryID(2).JobID);
            // Job 1 has entries 1 and 2, and the one with the higher ID, 2, is returned.
            Assert.Equal(2L, history.GetJobStatusHistoryByJobID(1).JobStatusHistoryID);
            // A job with no history gives null.
            Assert.Null(history.GetJobStatusHistoryByJobID(5));
            // An empty search matches none of the three rows.
            Assert.Empty(history.Search(Records.EmptySearch()));
        }
    }
}
