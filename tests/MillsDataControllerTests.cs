/*
 * Tests the mills controller: fetching a record by its ID, and deleting a job's sample preparation
 * rows. The seeded data includes a preparation row with job ID 0, which checks that an unset job
 * ID deletes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class MillsDataControllerTests
    {
        private readonly MillsDataController mills = new MillsDataController();

        public MillsDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void MillsByIdGetsTheRecordOfThatId()
        {
            mills.InsertMany(new List<Mills> { new Mills(), new Mills() });

            // Two default records take IDs 1 and 2, so ID 3 returns null.
            Assert.Equal(2, mills.GetMillsByMillsID(2).MillsID);
            Assert.Null(mills.GetMillsByMillsID(3));
        }

        [Fact]
        public void DeleteJobPreparationRemovesTheJobsPreparationsAndIgnoresUnsetIds()
        {
            var sql = new ILSqlDataController();
            // Row 3 has job ID 0, so the later call with 0 can be checked against a real row.
            sql.ExecuteNonQuery("INSERT INTO JobSamplePreparation (JobSamplePreparationID, JobID) VALUES (1, 5), (2, 6), (3, 0)");

            mills.DeleteJobPreparationByJobID(6);
            // Passing 0 does not remove row 3, whose job ID is 0.
            mills.DeleteJobPreparationByJobID(0);

            // Ordering by JobID makes the expected "0", "5" independent of storage order.
            Assert.Equal(new[] { "0", "5" }, sql.ExecuteQuery("SELECT JobID FROM JobSamplePreparation ORDER BY JobID", new[] { "JobID" }).Select(r => string.Join(" ", r.Results)));
        }
    }
}
