/*
 * Checks that SpecRuleDataController.GetManyByIDs filters on the column chosen through
 * SpecRuleGetMany and throws on an empty XML string. The constructor calls Database.Fresh, and
 * xUnit builds a new instance for every test, so each test gets its own call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecRuleDataControllerTests
    {
        private readonly SpecRuleDataController specRules = new SpecRuleDataController();

        public SpecRuleDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            var saved = specRules.InsertMany(new List<SpecRule> { new SpecRule { SpecID = 1 }, new SpecRule { SpecID = 2 }, new SpecRule { SpecID = 1 } });

            var found = specRules.GetManyByIDs(Global.XMLStringBuilder("IDs", "SpecID", new List<string> { "1" }), SpecRuleGetMany.SpecID);

            // Rows 1 and 3 carry SpecID 1 and row 2 does not. Sorting the found IDs keeps the
            // check independent of the order the rows come back in.
            Assert.Equal(new[] { saved[0].SpecRuleID, saved[2].SpecRuleID }, found.Select(r => r.SpecRuleID).OrderBy(id => id));
            // Assert.Throws<Exception> passes only when the exact type Exception is thrown, not a
            // subclass of it.
            Assert.Throws<Exception>(() => specRules.GetManyByIDs("", SpecRuleGetMany.SpecID));
        }
    }
}
