/*
 * Checks that the digest statistic for a location counts the digests of that location's jobs,
 * grouped by digest code and stage.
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
    public class JobDigestStatisticDataControllerTests
    {
        public JobDigestStatisticDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void CountsTheDigestsOfTheLocationsJobsPerCodeAndStage()
        {
            new JobLocationDataController().InsertMany(new List<JobLocation> { new JobLocation { JobID = 1, LocationID = 7 }, new JobLocation { JobID = 2, LocationID = 8 } });
            new JobDigestDataController().InsertMany(new List<JobDigest>
            {
                new JobDigest { JobID = 1, DigestCode = "AR", Stage = 1 },
                new JobDigest { JobID = 1, DigestCode = "AR", Stage = 1 },
                new JobDigest { JobID = 1, DigestCode = "AR", Stage = 2 },
                new JobDigest { JobID = 2, DigestCode = "AR", Stage = 1 }
            });

            // Location 7 holds only job 1, so job 2's digest at location 8 is left out of the
            // counts.
            var statistic = new JobDigestStatisticDataController().GetJobDigestStatistic(7);

            // Job 1 has two AR digests at stage 1 and one at stage 2, giving the rows "AR 1 2" and
            // "AR 2 1".
            Assert.Equal(new[] { "AR 1 2", "AR 2 1" }, statistic.Select(s => s.DigestCode + " " + s.Stage + " " + s.JobDigestCount));
            // A location with no jobs gives an empty statistic.
            Assert.Empty(new JobDigestStatisticDataController().GetJobDigestStatistic(9));
        }
    }
}
