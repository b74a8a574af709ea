/*
 * Tests the job search by location, source-system job name, source system and status, and the
 * string search slot for the job name.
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
    public class JobOPDataControllerTests
    {
        public JobOPDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchByLocationSourceSystemAndStatus()
        {
            var jobs = new JobOPDataController();
            jobs.InsertMany(new List<JobOP>
            {
                new JobOP { JobID = 1, LocationID = 3, SourceSystemJobName = "S-1", SourceSystemID = 7, StatusID = 1 },
                new JobOP { JobID = 2, LocationID = 3, SourceSystemJobName = "S-1", SourceSystemID = 8, StatusID = 1 },
                new JobOP { JobID = 3, LocationID = 4, SourceSystemJobName = "S-1", SourceSystemID = 7, StatusID = 1 }
            });

            // With source system and status null, both location 3 jobs named S-1 match whatever
            // their source system is, and job 3 at location 4 does not.
            Assert.Equal(new[] { 1L, 2L }, jobs.SearchJobByLocationAndSourceSystemJobname(3, "S-1", null, null).Select(j => j.JobID));
            // Source system 7 removes job 2, which uses 8.
            Assert.Equal(new[] { 1L }, jobs.SearchJobByLocationAndSourceSystemJobname(3, "S-1", 7, 1).Select(j => j.JobID));
            // No job has status 2, so the result is empty.
            Assert.Empty(jobs.SearchJobByLocationAndSourceSystemJobname(3, "S-1", 7, 2));
        }

        [Fact]
        public void SearchFiltersTheSourceSystemJobNameOfStringSlot7()
        {
            var jobs = new JobOPDataController();
            jobs.InsertMany(new List<JobOP> { new JobOP { JobID = 1, SourceSystemJobName = "S-1" }, new JobOP { JobID = 2, SourceSystemJobName = "S-2" } });
            var search = Records.EmptySearch();

            // String slot 7 is matched against the source-system job name.
            search.SearchStrings[7] = "S-2";
            Assert.Equal(new[] { 2L }, jobs.Search(search).Select(j => j.JobID));
        }
    }
}
