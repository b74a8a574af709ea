/*
 * Checks that the locations for a job are exactly that job's rows.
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
    public class JobLocationDataControllerTests
    {
        public JobLocationDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetByJobIDReturnsTheJobsLocations()
        {
            var locations = new JobLocationDataController();
            locations.InsertMany(new List<JobLocation> { new JobLocation { JobID = 1, LocationID = 7 }, new JobLocation { JobID = 2, LocationID = 7 }, new JobLocation { JobID = 1, LocationID = 8 } });

            // Job 2 also uses location 7, yet only job 1's rows, locations 7 and 8, come back.
            Assert.Equal(new[] { 7, 8 }, locations.GetJobLocationsByJobID(1).Select(l => l.LocationID.Value));
        }
    }
}
