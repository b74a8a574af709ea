/*
 * Checks that StatisticalAnalysisDataController.SearchByChartSetID returns the analyses of one
 * chart set. The expected descriptions are listed in insert order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class StatisticalAnalysisDataControllerTests
    {
        [Fact]
        public void SearchByChartSetIDGivesTheAnalysesOfTheChartSet()
        {
            Database.Fresh();
            var analyses = new StatisticalAnalysisDataController();
            // Two analyses belong to chart set 3 and one to set 4, and their descriptions tell
            // them apart.
            analyses.InsertMany(new List<StatisticalAnalysis>
            {
                new StatisticalAnalysis { ChartSetID = 3, Description = "a" },
                new StatisticalAnalysis { ChartSetID = 4, Description = "b" },
                new StatisticalAnalysis { ChartSetID = 3, Description = "c" }
            });

            // "b" belongs to chart set 4 and must be left out.
            Assert.Equal(new[] { "a", "c" }, analyses.SearchByChartSetID(3).Select(a => a.Description));
        }
    }
}
