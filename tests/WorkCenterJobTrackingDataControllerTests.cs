/*
 * Checks that the job tracking search filters on work center through slot 1 of the integer array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class WorkCenterJobTrackingDataControllerTests
    {
        private readonly WorkCenterJobTrackingDataController trackings = new WorkCenterJobTrackingDataController();

        public WorkCenterJobTrackingDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchByWorkCenterFindsItsTrackings()
        {
            trackings.InsertMany(new[] { 5, 6, 5 }.Select(id => new WorkCenterJobTracking { WorkCenterID = id }).ToList());
            var search = Records.EmptySearch();

            search.SearchInts[1] = 6;
            // Only the second tracking belongs to work center 6; the IDs are longs, so the
            // expected array is long[].
            Assert.Equal(new long[] { 2 }, trackings.Search(search).Select(t => t.WorkCenterJobTrackingID));
        }
    }
}
