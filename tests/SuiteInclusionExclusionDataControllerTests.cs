/*
 * Checks the suite replace, which deletes records listed by ID and inserts new ones, and the
 * lookup by job. The constructor gives each test Fe and Au under job 100 and Cu under job 200,
 * with IDs 1 to 3.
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
    public class SuiteInclusionExclusionDataControllerTests
    {
        private readonly SuiteInclusionExclusionDataController suites = new SuiteInclusionExclusionDataController();

        public SuiteInclusionExclusionDataControllerTests()
        {
            Database.Fresh();
            suites.InsertMany(new List<SuiteInclusionExclusion>
            {
                new SuiteInclusionExclusion { JobID = 100, ElementName = "Fe" },
                new SuiteInclusionExclusion { JobID = 200, ElementName = "Cu" },
                new SuiteInclusionExclusion { JobID = 100, ElementName = "Au" }
            });
        }

        [Fact]
        public void DeleteAndInsertSuiteReplacesTheListedRecords()
        {
            // The IDs 1, 3, written with a space, name Fe and Au for deletion. The replacement
            // carries ID 1 and values containing &, < and >.
            var inserted = suites.DeleteAndInsertSuite("1, 3", new List<SuiteInclusionExclusion>
            {
                new SuiteInclusionExclusion { SuiteInclusionExclusionID = 1, JobID = 100, ElementName = "Ag & Pb", SpecType = "<A>", IsInclusion = true }
            });

            // The new record gets ID 3, not the 1 it was given, so the passed ID is not kept.
            Assert.Equal(3, inserted.Single().SuiteInclusionExclusionID);
            var stored = suites.GetAll();
            // Only Cu survives the delete, and the replacement follows it.
            Assert.Equal(new[] { "Cu", "Ag & Pb" }, stored.Select(s => s.ElementName));
            Assert.True(stored[1].IsInclusion);
            // The flag and the bracketed SpecType must come back exactly as given.
            Assert.Equal("<A>", stored[1].SpecType);
        }

        [Fact]
        public void GetManyByJobIDGivesTheJobsRecords()
        {
            // Job 100 owns Fe and Au in insertion order, and Cu of job 200 is left out.
            Assert.Equal(new[] { "Fe", "Au" }, suites.GetManyByJobID(100).Select(s => s.ElementName));
        }
    }
}
