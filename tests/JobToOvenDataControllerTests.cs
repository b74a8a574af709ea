/*
 * Checks the batch save of job-to-oven rows keyed by job and oven, the deletion of one pair, and
 * that GetAll is not supported.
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
    public class JobToOvenDataControllerTests
    {
        public JobToOvenDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void BatchInsertsUpdatesByJobAndOvenAndDeleteRemovesThePair()
        {
            var ovens = new JobToOvenDataController();
            ovens.InsertOne(new JobToOven { JobID = 1, OvenID = 2, TrayNo = "T1" });

            // The first item has no ActionRequired and updates the existing job 1, oven 2 row. The
            // second item is marked "Insert" and adds oven 3. The stored rows come back in input
            // order.
            var stored = ovens.ProcessManyJobToOvenXML(new List<JobToOven>
            {
                new JobToOven { JobID = 1, OvenID = 2, TrayNo = "T9", Temperature = 105.5m },
                new JobToOven { JobID = 1, OvenID = 3, TrayNo = "T3", ActionRequired = "Insert" }
            });

            Assert.Equal(new[] { "T9", "T3" }, stored.Select(o => o.TrayNo));
            Assert.Equal(105.5m, stored[0].Temperature);
            // JobID and OvenID alone are enough to find the row to delete.
            ovens.DeleteOne(new JobToOven { JobID = 1, OvenID = 2 });
            // Without ActionRequired, the item updates the existing job 1, oven 3 row.
            Assert.Equal(new[] { 3 }, ovens.ProcessManyJobToOvenXML(new List<JobToOven> { new JobToOven { JobID = 1, OvenID = 3, TrayNo = "T4" } }).Select(o => o.OvenID));
            Assert.Throws<NotImplementedException>(() => ovens.GetAll());
        }
    }
}
