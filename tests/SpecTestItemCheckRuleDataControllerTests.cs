/*
 * Checks that SpecTestItemCheckRuleDataController.GetManyByIDs returns the rows whose SpecID is
 * listed in the XML and throws Exception for an empty string. Each test runs against the state
 * Database.Fresh sets up in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecTestItemCheckRuleDataControllerTests
    {
        private readonly SpecTestItemCheckRuleDataController specTestItemCheckRules = new SpecTestItemCheckRuleDataController();

        public SpecTestItemCheckRuleDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            // Only SpecID is set on the inserted rows, so SpecID alone decides which rows match.
            var saved = specTestItemCheckRules.InsertMany(new List<SpecTestItemCheckRule> { new SpecTestItemCheckRule { SpecID = 1 }, new SpecTestItemCheckRule { SpecID = 2 }, new SpecTestItemCheckRule { SpecID = 1 } });

            var found = specTestItemCheckRules.GetManyByIDs(Global.XMLStringBuilder("IDs", "SpecID", new List<string> { "1" }), SpecTestItemCheckRuleGetMany.SpecID);

            // The IDs come from the saved rows, not from literals, so the test does not depend on
            // how keys are numbered.
            Assert.Equal(new[] { saved[0].SpecTestItemCheckRuleID, saved[2].SpecTestItemCheckRuleID }, found.Select(r => r.SpecTestItemCheckRuleID).OrderBy(id => id));
            // An empty XML string must fail with exactly Exception.
            Assert.Throws<Exception>(() => specTestItemCheckRules.GetManyByIDs("", SpecTestItemCheckRuleGetMany.SpecID));
        }
    }
}
