/*
 * Checks that SpecTestItemVariantDataController.GetManyByIDs picks variants by their
 * SpecTestItemCheckRuleID when given SpecTestItemVariantGetMany.SpecTestItemCheckRuleID. It also
 * checks that an empty string throws Exception. Database.Fresh runs before each test through the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecTestItemVariantDataControllerTests
    {
        private readonly SpecTestItemVariantDataController specTestItemVariants = new SpecTestItemVariantDataController();

        public SpecTestItemVariantDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            // Variants 1 and 3 share parent 1, while variant 2 belongs to parent 2.
            var saved = specTestItemVariants.InsertMany(new List<SpecTestItemVariant> { new SpecTestItemVariant { SpecTestItemCheckRuleID = 1 }, new SpecTestItemVariant { SpecTestItemCheckRuleID = 2 }, new SpecTestItemVariant { SpecTestItemCheckRuleID = 1 } });

            var found = specTestItemVariants.GetManyByIDs(Global.XMLStringBuilder("IDs", "SpecTestItemCheckRuleID", new List<string> { "1" }), SpecTestItemVariantGetMany.SpecTestItemCheckRuleID);

            // The expected keys come from the saved list. The result is sorted so that the
            // comparison ignores return order.
            Assert.Equal(new[] { saved[0].SpecTestItemVariantID, saved[2].SpecTestItemVariantID }, found.Select(r => r.SpecTestItemVariantID).OrderBy(id => id));
            Assert.Throws<Exception>(() => specTestItemVariants.GetManyByIDs("", SpecTestItemVariantGetMany.SpecTestItemCheckRuleID));
        }
    }
}
