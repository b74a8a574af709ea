/*
 * Tests that legacy QC samples are listed by client, returning every matching row in ID order and
 * an empty list for an unknown client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class LegacyQCSampleDataControllerTests
    {
        public LegacyQCSampleDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByClientFindsTheClientsSamples()
        {
            var samples = new LegacyQCSampleDataController();
            samples.InsertMany(new List<LegacyQCSample> { new LegacyQCSample { ClientID = 3 }, new LegacyQCSample { ClientID = 4 }, new LegacyQCSample { ClientID = 3 } });

            // Client 3 owns rows 1 and 3; row 2 of client 4 is skipped.
            Assert.Equal(new[] { 1, 3 }, samples.GetLegacyQCSampleByClientID(3).Select(s => s.LegacyQCSampleID));
            Assert.Empty(samples.GetLegacyQCSampleByClientID(5));
        }
    }
}
