/*
 * Checks two job-based lookups of suite elements. The array form groups its results in the given
 * job order. The comma-separated string form returns records in stored order and refuses an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SuiteInclusionExclusionElementDataControllerTests
    {
        private readonly SuiteInclusionExclusionElementDataController inclusions = new SuiteInclusionExclusionElementDataController();

        public SuiteInclusionExclusionElementDataControllerTests()
        {
            Database.Fresh();
            // Job 1 has two elements, Fe and Ag, and they are not stored next to each other, so
            // grouping by job is visible in the results.
            inclusions.InsertMany(new List<SuiteInclusionExclusionElement>
            {
                new SuiteInclusionExclusionElement { JobID = 1, ElementSymbol = "Fe" },
                new SuiteInclusionExclusionElement { JobID = 2, ElementSymbol = "Cu" },
                new SuiteInclusionExclusionElement { JobID = 3, ElementSymbol = "Au" },
                new SuiteInclusionExclusionElement { JobID = 1, ElementSymbol = "Ag" }
            });
        }

        [Fact]
        public void ByJobIDsGroupsTheElementsByJobInTheGivenOrder()
        {
            // Jobs 3 then 1 give Au first and then job 1's Fe and Ag; Cu of job 2 is left out.
            Assert.Equal(new[] { "Au", "Fe", "Ag" }, inclusions.GetSuiteInclusionExclusionElementByJobIDs(new long[] { 3, 1 }).Select(e => e.ElementSymbol));
        }

        [Fact]
        public void FromManyJobIDReadsAnIdListAndRefusesAnEmptyOne()
        {
            // Jobs 1 and 2 come back as Fe, Cu, Ag, the order in which they were stored.
            Assert.Equal(new[] { "Fe", "Cu", "Ag" }, inclusions.GetSuiteInclusionExclusionElementFromManyJobID("1,2").Select(e => e.ElementSymbol));
            // An empty string throws exactly Exception.
            Assert.Throws<Exception>(() => inclusions.GetSuiteInclusionExclusionElementFromManyJobID(""));
        }
    }
}
