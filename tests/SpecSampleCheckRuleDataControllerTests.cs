/*
 * Checks that SpecSampleCheckRuleDataController.GetManyByIDs returns only the rows whose SpecID
 * appears in the XML list built by Global.XMLStringBuilder. It also checks that the method rejects
 * an empty string. Database.Fresh runs in the constructor, which xUnit calls once per test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecSampleCheckRuleDataControllerTests
    {
        private readonly SpecSampleCheckRuleDataController specSampleCheckRules = new SpecSampleCheckRuleDataController();

        public SpecSampleCheckRuleDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            // The saved list gives the key assigned to each inserted row, so the expected IDs need
            // no hard-coded numbers.
            var saved = specSampleCheckRules.InsertMany(new List<SpecSampleCheckRule> { new SpecSampleCheckRule { SpecID = 1 }, new SpecSampleCheckRule { SpecID = 2 }, new SpecSampleCheckRule { SpecID = 1 } });

            var found = specSampleCheckRules.GetManyByIDs(Global.XMLStringBuilder("IDs", "SpecID", new List<string> { "1" }), SpecSampleCheckRuleGetMany.SpecID);

            // With SpecID values 1, 2 and 1, the first and third saved rows must come back.
            Assert.Equal(new[] { saved[0].SpecSampleCheckRuleID, saved[2].SpecSampleCheckRuleID }, found.Select(r => r.SpecSampleCheckRuleID).OrderBy(id => id));
            Assert.Throws<Exception>(() => specSampleCheckRules.GetManyByIDs("", SpecSampleCheckRuleGetMany.SpecID));
        }
    }
}
