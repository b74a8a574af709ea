/*
 * Checks the rollover controller: lookup by roller ID, lookup by unit ID, and deleting a job's
 * JobSamplePreparation rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class RolloverDataControllerTests
    {
        [Fact]
        public void RolloversAreGotByRollerAndByUnitAndJobPreparationIsDeleted()
        {
            Database.Fresh();
            var rollovers = new RolloverDataController();
            rollovers.InsertMany(new List<Rollover> { new Rollover { UnitID = 4 }, new Rollover { UnitID = 5 } });
            var sql = new ILSqlDataController();
            // Raw SQL inserts preparation rows for jobs 5 and 6 with fixed IDs.
            sql.ExecuteNonQuery("INSERT INTO JobSamplePreparation (JobSamplePreparationID, JobID) VALUES (1, 5), (2, 6)");

            // Should remove only the preparation row of job 5.
            rollovers.DeleteJobPreparationByJobID(5);

            // GetRolloversByRollerID returns a single rollover; roller 2 is the second one
            // inserted.
            Assert.Equal(2, rollovers.GetRolloversByRollerID(2).RollerID);
            // Unit 4 belongs to the first rollover, roller 1.
            Assert.Equal(new[] { 1 }, rollovers.GetRolloverByUnitID(4).Select(r => r.RollerID));
            // Each row's Results are joined with spaces; only job 6's preparation is left.
            Assert.Equal(new[] { "6" }, sql.ExecuteQuery("SELECT JobID FROM JobSamplePreparation", new[] { "JobID" }).Select(r => string.Join(" ", r.Results)));
        }
    }
}
