/*
 * Tests the mill controller's lookups by mill ID and by job ID. It also tests the deletion of a
 * job's sample preparation rows, which works on the JobSamplePreparation table directly. That
 * table is seeded and read back with raw SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class MillDataControllerTests
    {
        private readonly MillDataController mills = new MillDataController();

        public MillDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void MillsAreGotByIdAndByJob()
        {
            // Mills 1 and 3 belong to job 5 and mill 2 to job 6.
            mills.InsertMany(new List<Mill> { new Mill { JobID = 5 }, new Mill { JobID = 6 }, new Mill { JobID = 5 } });

            Assert.Equal(2, mills.GetMillsByMillsID(2).MillID);
            // Job 7 has no mills, so an empty list comes back rather than null.
            Assert.Equal(new[] { 1, 3 }, mills.GetMillByJobID(5).Select(m => m.MillID));
            Assert.Empty(mills.GetMillByJobID(7));
        }

        [Fact]
        public void DeleteJobPreparationRemovesTheJobsPreparationsOnly()
        {
            var sql = new ILSqlDataController();
            // Preparation rows for jobs 5 and 6 are inserted with raw SQL.
            sql.ExecuteNonQuery("INSERT INTO JobSamplePreparation (JobSamplePreparationID, JobID) VALUES (1, 5), (2, 6)");

            mills.DeleteJobPreparationByJobID(5);
            // No preparation row has job ID 0, so this call must leave job 6's row in place.
            mills.DeleteJobPreparationByJobID(0);

            // Each result row's values are joined with spaces; with one column, this yields just
            // the job ID text.
            Assert.Equal(new[] { "6" }, sql.ExecuteQuery("SELECT JobID FROM JobSamplePreparation", new[] { "JobID" }).Select(r => string.Join(" ", r.Results)));
        }
    }
}
