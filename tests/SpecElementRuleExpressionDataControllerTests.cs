/*
 * Checks that the enum-driven XML lookup returns every expression whose SpecGroupRuleID is in the
 * list, including several with the same value, and that empty text throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecElementRuleExpressionDataControllerTests
    {
        /// <summary>
        /// One controller per test, since xUnit creates a new test-class instance for each test; it
        /// is built before the constructor body calls Database.Fresh.
        /// </summary>
        private readonly SpecElementRuleExpressionDataController specElementRuleExpressions = new SpecElementRuleExpressionDataController();

        public SpecElementRuleExpressionDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            var saved = specElementRuleExpressions.InsertMany(new List<SpecElementRuleExpression> { new SpecElementRuleExpression { SpecGroupRuleID = 1 }, new SpecElementRuleExpression { SpecGroupRuleID = 2 }, new SpecElementRuleExpression { SpecGroupRuleID = 1 } });

            var found = specElementRuleExpressions.GetManyByIDs(Global.XMLStringBuilder("IDs", "SpecGroupRuleID", new List<string> { "1" }), SpecElementRuleExpressionGetMany.SpecGroupRuleID);

            // Rows 0 and 2 share rule 1, so both of their keys are expected, compared in sorted
            // order.
            Assert.Equal(new[] { saved[0].SpecElementRuleExpressionID, saved[2].SpecElementRuleExpressionID }, found.Select(r => r.SpecElementRuleExpressionID).OrderBy(id => id));
            Assert.Throws<Exception>(() => specElementRuleExpressions.GetManyByIDs("", SpecElementRuleExpressionGetMany.SpecGroupRuleID));
        }
    }
}
