/*
 * Tests the prep log lookups by id and by a comma-separated list of job ids. It also tests
 * deleting job sample preparation rows by job id; those rows are written and read back with raw
 * SQL.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PrepLogDataControllerTests
    {
        private readonly PrepLogDataController prepLogs = new PrepLogDataController();
        private readonly List<PrepLog> saved;

        public PrepLogDataControllerTests()
        {
            Database.Fresh();
            saved = prepLogs.InsertMany(new List<PrepLog> { new PrepLog { JobID = 100 }, new PrepLog { JobID = 200 }, new PrepLog { JobID = 300 } });
        }

        [Fact]
        public void GetPrepLogByPrepLogIDFindsTheLog()
        {
            Assert.Equal(200, prepLogs.GetPrepLogByPrepLogID(saved[1].PrepLogID).JobID);
        }

        [Fact]
        public void GetManyPrepLogsByJobIDsTakesACommaSeparatedList()
        {
            Assert.Equal(new long?[] { 100, 300 }, prepLogs.GetManyPrepLogsByJobIDs("100,300").Select(p => p.JobID).OrderBy(j => j));
        }

        [Fact]
        public void DeleteJobPreparationByJobIDRemovesThatJobsPreparationAndIgnoresIdsBelowOne()
        {
            var sql = new ILSqlDataController();
            // The JobSamplePreparation rows are inserted directly with SQL, because the test
            // checks that table through ILSqlDataController.
            sql.ExecuteNonQuery("INSERT INTO JobSamplePreparation (JobSamplePreparationID, JobID) VALUES (1, 100), (2, 200)");

            prepLogs.DeleteJobPreparationByJobID(100);
            // Job id 0 is expected to delete nothing, so the row of job 200 must survive both
            // calls.
            prepLogs.DeleteJobPreparationByJobID(0);

            // The values of each result row are joined with spaces, so a row with only the JobID
            // column reads as that id.
            Assert.Equal(new[] { "200" }, sql.ExecuteQuery("SELECT JobID FROM JobSamplePreparation", new[] { "JobID" }).Select(r => string.Join(" ", r.Results)));
        }
    }
}
