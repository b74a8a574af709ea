/*
 * Checks that the work center search filters on location through slot 1 of the integer array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class WorkCenterDataControllerTests
    {
        private readonly WorkCenterDataController workCenters = new WorkCenterDataController();

        public WorkCenterDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchByLocationFindsTheLocationsWorkCenters()
        {
            workCenters.InsertMany(new[] { 1, 2, 1 }.Select(id => new WorkCenter { LocationID = id }).ToList());
            var search = Records.EmptySearch();

            search.SearchInts[1] = 1;
            // Location 1 holds the first and third work centers.
            Assert.Equal(new[] { 1, 3 }, workCenters.Search(search).Select(w => w.WorkCenterID));
        }
    }
}
