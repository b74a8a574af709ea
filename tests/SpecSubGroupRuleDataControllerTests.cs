/*
 * Checks that SpecSubGroupRuleDataController.GetManyByIDs, given
 * SpecSubGroupRuleGetMany.SpecGroupRuleID, matches on SpecGroupRuleID rather than on the row key.
 * It also checks that an empty XML string raises a plain Exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecSubGroupRuleDataControllerTests
    {
        private readonly SpecSubGroupRuleDataController specSubGroupRules = new SpecSubGroupRuleDataController();

        public SpecSubGroupRuleDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            // SpecGroupRuleID values 1, 2 and 1 leave exactly two matching rows for the list { "1"
            // }.
            var saved = specSubGroupRules.InsertMany(new List<SpecSubGroupRule> { new SpecSubGroupRule { SpecGroupRuleID = 1 }, new SpecSubGroupRule { SpecGroupRuleID = 2 }, new SpecSubGroupRule { SpecGroupRuleID = 1 } });

            var found = specSubGroupRules.GetManyByIDs(Global.XMLStringBuilder("IDs", "SpecGroupRuleID", new List<string> { "1" }), SpecSubGroupRuleGetMany.SpecGroupRuleID);

            // Both sides are key lists, and the found keys are sorted so the expected array order
            // is the only order that matters.
            Assert.Equal(new[] { saved[0].SpecSubGroupRuleID, saved[2].SpecSubGroupRuleID }, found.Select(r => r.SpecSubGroupRuleID).OrderBy(id => id));
            Assert.Throws<Exception>(() => specSubGroupRules.GetManyByIDs("", SpecSubGroupRuleGetMany.SpecGroupRuleID));
        }
    }
}
