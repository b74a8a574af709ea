/*
 * Checks that a search by job returns only that job's seals, and nothing for a job without seals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobVerifuelSealDataControllerTests
    {
        public JobVerifuelSealDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchByJobFindsTheJobsSeals()
        {
            var seals = new JobVerifuelSealDataController();
            seals.InsertMany(new List<JobVerifuelSeal> { new JobVerifuelSeal { JobID = 5, SealNumber = "S1" }, new JobVerifuelSeal { JobID = 6, SealNumber = "S2" } });

            // S1 belongs to job 5, so only S2 matches job 6.
            Assert.Equal(new[] { "S2" }, seals.SearchByJobID(6).Select(s => s.SealNumber));
            Assert.Empty(seals.SearchByJobID(7));
        }
    }
}
