/*
 * Checks that the XML lookup chosen by the SpecID enum value returns both group rules stored for
 * spec 1, and that empty text throws an Exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecGroupRuleDataControllerTests
    {
        private readonly SpecGroupRuleDataController specGroupRules = new SpecGroupRuleDataController();

        public SpecGroupRuleDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            var saved = specGroupRules.InsertMany(new List<SpecGroupRule> { new SpecGroupRule { SpecID = 1 }, new SpecGroupRule { SpecID = 2 }, new SpecGroupRule { SpecID = 1 } });

            var found = specGroupRules.GetManyByIDs(Global.XMLStringBuilder("IDs", "SpecID", new List<string> { "1" }), SpecGroupRuleGetMany.SpecID);

            // The first and third rows share spec 1; their keys are sorted because result order is
            // not checked.
            Assert.Equal(new[] { saved[0].SpecGroupRuleID, saved[2].SpecGroupRuleID }, found.Select(r => r.SpecGroupRuleID).OrderBy(id => id));
            Assert.Throws<Exception>(() => specGroupRules.GetManyByIDs("", SpecGroupRuleGetMany.SpecID));
        }
    }
}
