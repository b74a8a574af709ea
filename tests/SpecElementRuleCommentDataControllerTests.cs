/*
 * Checks that rule comments are looked up by an XML list of SpecGroupRuleID values, with the enum
 * picking which column the list is matched against; an empty string must throw rather than return
 * an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecElementRuleCommentDataControllerTests
    {
        public SpecElementRuleCommentDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheFieldTheEnumNamesAndRefusesEmptyText()
        {
            var controller = new SpecElementRuleCommentDataController();
            controller.InsertMany(new List<SpecElementRuleComment> { new SpecElementRuleComment { SpecGroupRuleID = 1 }, new SpecElementRuleComment { SpecGroupRuleID = 2 }, new SpecElementRuleComment { SpecGroupRuleID = 3 } });

            var found = controller.GetManyByIDs(Global.XMLStringBuilder("Ids", "SpecGroupRuleID", new List<string> { "1", "3" }), SpecElementRuleCommentGetMany.SpecGroupRuleID);

            // Sorted because the lookup's row order is not what is under test.
            Assert.Equal(new int?[] { 1, 3 }, found.Select(r => r.SpecGroupRuleID).OrderBy(i => i));
            Assert.Throws<Exception>(() => controller.GetManyByIDs("", SpecElementRuleCommentGetMany.SpecGroupRuleID));
        }
    }
}
