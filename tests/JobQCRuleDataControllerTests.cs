/*
 * Checks that adding rule sets to a job by ID list skips the sets the job already has and leaves
 * other jobs alone, and shows what happens with empty and null lists.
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
    public class JobQCRuleDataControllerTests
    {
        private readonly JobQCRuleDataController rules = new JobQCRuleDataController();

        public JobQCRuleDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void InsertByRuleSetIDsAddsOnlyTheSetsTheJobLacks()
        {
            rules.InsertOne(new JobQCRule { JobID = 1, QCRuleSetID = 3 });
            rules.InsertOne(new JobQCRule { JobID = 2, QCRuleSetID = 9 });

            // Job 1 already has set 3, and 7 appears twice, so only 7 and 12 are added, once each.
            rules.InsertIntoJobQCByQCRuleSetIDs(1, new List<int> { 3, 7, 12, 7 });

            Assert.Equal(new int?[] { 3, 7, 12 }, rules.GetJobQCRuleByJobID(1).Select(r => r.QCRuleSetID));
            // Job 2 still has just its own set 9.
            Assert.Single(rules.GetJobQCRuleByJobID(2));
        }

        [Fact]
        public void InsertByNoRuleSetIDsAddsNothing()
        {
            // An empty list adds no rows.
            rules.InsertIntoJobQCByQCRuleSetIDs(1, new List<int>());
            Assert.Empty(rules.GetJobQCRuleByJobID(1));
            // A null list is not treated as empty and throws.
            Assert.Throws<NullReferenceException>(() => rules.InsertIntoJobQCByQCRuleSetIDs(1, null));
        }
    }
}
