/*
 * Checks that the details for a list of QC rule sets come back set by set, in the order of the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class QCRuleSetDetailDataControllerTests
    {
        public QCRuleSetDetailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByRuleSetsAppendsEachSetsDetailsInOrder()
        {
            var details = new QCRuleSetDetailDataController();
            details.InsertMany(new List<QCRuleSetDetail> { new QCRuleSetDetail { QCRuleSetID = 1 }, new QCRuleSetDetail { QCRuleSetID = 2 }, new QCRuleSetDetail { QCRuleSetID = 1 } });

            // Set 2 holds detail 2 and set 1 holds details 1 and 3, so the list 2, 1 gives 2, 1,
            // 3.
            Assert.Equal(new[] { 2, 1, 3 }, details.GetQCRuleSetDetailByQCRuleSetID(new List<int> { 2, 1 }).Select(d => d.QCRuleSetDetailID));
        }
    }
}
