/*
 * Checks the job-standard lookup by digest code and job, and the deletion of all standards of a
 * job. The asserted IDs rely on rows numbered 1 to 3 in insert order.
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
    public class JobStandardDataControllerTests
    {
        public JobStandardDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetByDigestCodeAndJobIDThenDeleteByJobID()
        {
            var standards = new JobStandardDataController();
            standards.InsertMany(new List<JobStandard> { new JobStandard { JobID = 1, DigestCode = "AR" }, new JobStandard { JobID = 1, DigestCode = "FA" }, new JobStandard { JobID = 2, DigestCode = "AR" } });

            // Row 2 shares job 1 but has digest FA, and row 3 is AR for job 2, so only row 1
            // matches.
            Assert.Equal(new[] { 1 }, standards.GetOneByDigestCodeAndJobID("AR", 1).Select(s => s.JobStandardID));
            standards.DeleteJobStandardsByJobID(1);
            Assert.Empty(standards.GetOneByDigestCodeAndJobID("AR", 1));
            // Both job 1 rows are gone, and the job 2 row, ID 3, remains.
            Assert.Equal(new[] { 3 }, standards.GetAll().Select(s => s.JobStandardID));
        }
    }
}
