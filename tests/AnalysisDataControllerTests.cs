/*
 * Looks up an analysis by its code: the second inserted record gets key 2, an unknown code gives
 * null, and a null code must throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class AnalysisDataControllerTests
    {
        private readonly AnalysisDataController analyses = new AnalysisDataController();

        public AnalysisDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetAnalysisByAnalysisCodeFindsTheCodeAndRejectsNull()
        {
            analyses.InsertMany(new List<Analysis> { new Analysis { AnalysisCode = "ASH", LocationID = 1 }, new Analysis { AnalysisCode = "TS", LocationID = 1 } });

            Assert.Equal(2, analyses.GetAnalysisByAnalysisCode("TS").AnalysisID);
            Assert.Null(analyses.GetAnalysisByAnalysisCode("CV"));
            // Assert.Throws matches the exact type, so the controller must throw Exception itself,
            // not a subclass.
            Assert.Throws<Exception>(() => analyses.GetAnalysisByAnalysisCode(null));
        }
    }
}
