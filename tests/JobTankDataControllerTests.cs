/*
 * Checks that a search by job returns only that job's tanks, in insert order.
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
    public class JobTankDataControllerTests
    {
        public JobTankDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchByJobIDReturnsTheJobsTanks()
        {
            var tanks = new JobTankDataController();
            tanks.InsertMany(new List<JobTank> { new JobTank { JobID = 1, TankID = "A" }, new JobTank { JobID = 2, TankID = "B" }, new JobTank { JobID = 1, TankID = "C" } });

            // Tanks A and C belong to job 1, and B belongs to job 2.
            Assert.Equal(new[] { "A", "C" }, tanks.SearchByJobID(1).Select(t => t.TankID));
        }
    }
}
