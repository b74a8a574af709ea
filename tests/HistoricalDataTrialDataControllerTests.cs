/*
 * Checks that trials are read back for one historical data record only, on a database reset before
 * each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class HistoricalDataTrialDataControllerTests
    {
        private readonly HistoricalDataTrialDataController controller = new HistoricalDataTrialDataController();

        public HistoricalDataTrialDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyFromHistoricalDataReturnsThatRecordsTrials()
        {
            controller.InsertMany(new List<HistoricalDataTrial>
            {
                new HistoricalDataTrial { HistoricalDataID = 7, NoOfTrial = 1 },
                new HistoricalDataTrial { HistoricalDataID = 8, NoOfTrial = 2 },
                new HistoricalDataTrial { HistoricalDataID = 7, NoOfTrial = 3 }
            });

            // Record 7 owns the trials numbered 1 and 3, while record 8 owns trial 2. The result
            // keeps insertion order.
            Assert.Equal(new int?[] { 1, 3 }, controller.GetManyFromHistoricalData(7).Select(t => t.NoOfTrial));
        }
    }
}
