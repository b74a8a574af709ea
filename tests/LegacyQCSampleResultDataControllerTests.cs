/*
 * Tests that legacy QC sample results are listed by client ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class LegacyQCSampleResultDataControllerTests
    {
        public LegacyQCSampleResultDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByClientFindsTheClientsResults()
        {
            var results = new LegacyQCSampleResultDataController();
            results.InsertMany(new List<LegacyQCSampleResult> { new LegacyQCSampleResult { ClientID = 3 }, new LegacyQCSampleResult { ClientID = 4 } });

            // Only result 2 belongs to client 4; result 1 of client 3 is excluded.
            Assert.Equal(new[] { 2 }, results.GetLegacyQCSampleResultByClientID(4).Select(s => s.LegacyQCSampleResultID));
        }
    }
}
