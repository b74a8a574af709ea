/*
 * Checks that SpecTestItemCheckRuleDetailDataController.GetManyByIDs filters on the parent
 * SpecTestItemCheckRuleID column named by SpecTestItemCheckRuleDetailGetMany. It also checks that
 * an empty argument is refused with Exception. The constructor resets the data through
 * Database.Fresh before each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecTestItemCheckRuleDetailDataControllerTests
    {
        private readonly SpecTestItemCheckRuleDetailDataController specTestItemCheckRuleDetails = new SpecTestItemCheckRuleDetailDataController();

        public SpecTestItemCheckRuleDetailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            // Two details point at parent 1 and one at parent 2. Asking for parent 1 must return
            // the first and third details.
            var saved = specTestItemCheckRuleDetails.InsertMany(new List<SpecTestItemCheckRuleDetail> { new SpecTestItemCheckRuleDetail { SpecTestItemCheckRuleID = 1 }, new SpecTestItemCheckRuleDetail { SpecTestItemCheckRuleID = 2 }, new SpecTestItemCheckRuleDetail { SpecTestItemCheckRuleID = 1 } });

            var found = specTestItemCheckRuleDetails.GetManyByIDs(Global.XMLStringBuilder("IDs", "SpecTestItemCheckRuleID", new List<string> { "1" }), SpecTestItemCheckRuleDetailGetMany.SpecTestItemCheckRuleID);

            // The found detail keys are sorted before comparison, so only membership is checked
            // and not the order of return.
            Assert.Equal(new[] { saved[0].SpecTestItemCheckRuleDetailID, saved[2].SpecTestItemCheckRuleDetailID }, found.Select(r => r.SpecTestItemCheckRuleDetailID).OrderBy(id => id));
            Assert.Throws<Exception>(() => specTestItemCheckRuleDetails.GetManyByIDs("", SpecTestItemCheckRuleDetailGetMany.SpecTestItemCheckRuleID));
        }
    }
}
