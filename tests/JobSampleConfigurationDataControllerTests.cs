/*
 * Checks that sample configurations are read and deleted by job ID. Three rows are inserted, job
 * 1's two rows are read back and then deleted, and the job 2 row is left. The asserted IDs rely on
 * the fresh database numbering rows 1, 2 and 3 in insert order.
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
    public class JobSampleConfigurationDataControllerTests
    {
        public JobSampleConfigurationDataControllerTests()
        {
            // xUnit creates a new instance for each test, so this reset runs before every test.
            Database.Fresh();
        }

        [Fact]
        public void GetAndDeleteByJobID()
        {
            var configurations = new JobSampleConfigurationDataController();
            configurations.InsertMany(new List<JobSampleConfiguration> { new JobSampleConfiguration { JobID = 1 }, new JobSampleConfiguration { JobID = 2 }, new JobSampleConfiguration { JobID = 1 } });

            // Rows 1 and 3 carry JobID 1, and row 2 belongs to job 2.
            Assert.Equal(new[] { 1, 3 }, configurations.GetJobSampleConfigurationByJobID(1).Select(c => c.JobSampleConfigurationID));
            configurations.DeleteJobConfigurationByJobID(1);
            Assert.Empty(configurations.GetJobSampleConfigurationByJobID(1));
            // Only the job 2 row survives the delete.
            Assert.Single(configurations.GetAll());
        }
    }
}
