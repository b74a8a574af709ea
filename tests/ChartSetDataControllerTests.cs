/*
 * Checks that ChartSet search matches LockedOn against the tick count given in the second
 * big-integer search slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ChartSetDataControllerTests
    {
        public ChartSetDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchFindsTheSetLockedAtTheGivenTicks()
        {
            var sets = new ChartSetDataController();
            var locked = new DateTime(2024, 6, 10, 14, 30, 5);
            sets.InsertMany(new List<ChartSet> { new ChartSet { ChartSetName = "A", LockedOn = locked }, new ChartSet { ChartSetName = "B", LockedOn = locked.AddDays(1) }, new ChartSet { ChartSetName = "C" } });
            var search = Records.EmptySearch();
            // Slot 1 holds DateTime.Ticks. Only set A was locked at exactly that moment, since B
            // is a day later and C has no LockedOn.
            search.SearchBigInts[1] = locked.Ticks;

            Assert.Equal(new[] { "A" }, sets.Search(search).Select(s => s.ChartSetName));
        }
    }
}
