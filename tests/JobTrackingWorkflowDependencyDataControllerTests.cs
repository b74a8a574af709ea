/*
 * Checks reading workflow dependencies by an XML list of values matched against a named field. An
 * extra condition, given as a string such as "BelongsTo=Sample", can narrow the result further.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobTrackingWorkflowDependencyDataControllerTests
    {
        public JobTrackingWorkflowDependencyDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByFieldMatchesTheListedValuesAndTheExtraFilter()
        {
            var dependencies = new JobTrackingWorkflowDependencyDataController();
            dependencies.InsertMany(new List<JobTrackingWorkflowDependency>
            {
                new JobTrackingWorkflowDependency { JobTrackingWorkflowID = 1, BelongsTo = "Sample", Description = "a" },
                new JobTrackingWorkflowDependency { JobTrackingWorkflowID = 2, BelongsTo = "Job", Description = "b" },
                new JobTrackingWorkflowDependency { JobTrackingWorkflowID = 3, BelongsTo = "Sample", Description = "c" }
            });
            // The list holds workflow IDs 1 and 2, so the dependency on workflow 3 falls outside
            // it.
            string xml = Global.XMLStringBuilder("IDs", "JobTrackingWorkflowID", new List<string> { "1", "2" });

            // Dependencies a and b match the listed IDs, and c does not.
            Assert.Equal(new[] { "a", "b" }, dependencies.GetManyJobTrackingWorkflowDependenciesByField(xml, "JobTrackingWorkflowID").Select(d => d.Description));
            // Of a and b, only a belongs to "Sample", so the extra condition removes b.
            Assert.Equal(new[] { "a" }, dependencies.GetManyJobTrackingWorkflowDependenciesByField(xml, "JobTrackingWorkflowID", "BelongsTo=Sample").Select(d => d.Description));
        }
    }
}
