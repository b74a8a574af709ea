/*
 * Tests that a limit code lookup by code text returns every row with that code, not just the
 * first, and an empty list for an unused code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class LimitCodeDataControllerTests
    {
        public LimitCodeDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByCodeFindsEveryRowOfTheCode()
        {
            var codes = new LimitCodeDataController();
            codes.InsertMany(new List<LimitCode> { new LimitCode { Code = "LT" }, new LimitCode { Code = "GT" }, new LimitCode { Code = "LT" } });

            // "LT" is stored twice, as rows 1 and 3, and both are returned.
            Assert.Equal(new[] { 1, 3 }, codes.GetLimitCodeByLimitCode("LT").Select(c => c.LimitCodeID));
            Assert.Empty(codes.GetLimitCodeByLimitCode("EQ"));
        }
    }
}
