/*
 * Checks which Search slots filter jobs by status and by job type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobMineralsDataControllerTests
    {
        private readonly JobMineralsDataController jobs = new JobMineralsDataController();

        public JobMineralsDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchFiltersTheJobStatusAndJobTypeSlots()
        {
            // No JobID is given, so the jobs get IDs 1, 2 and 3 in insert order.
            jobs.InsertMany(new List<Job> { new Job { StatusID = 3, JobTypeID = 1 }, new Job { StatusID = 4, JobTypeID = 1 }, new Job { StatusID = 3, JobTypeID = 2 } });
            var search = Records.EmptySearch();

            // Int slot 14 is the status; status 3 belongs to jobs 1 and 3.
            search.SearchInts[14] = 3;
            Assert.Equal(new[] { 1L, 3L }, jobs.Search(search).Select(j => j.JobID));
            // Int slot 0 adds a job type filter, and only job 3 has type 2.
            search.SearchInts[0] = 2;
            Assert.Equal(new[] { 3L }, jobs.Search(search).Select(j => j.JobID));
        }
    }
}
