/*
 * Checks that Calibration search accepts a SearchStrings array with two null slots and, with no
 * criteria set, returns both stored records.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class CalibrationDataControllerTests
    {
        [Fact]
        public void SearchTakesTwoSearchStrings()
        {
            Database.Fresh();
            var calibrations = new CalibrationDataController();
            calibrations.InsertMany(new List<Calibration> { new Calibration(), new Calibration() });
            var search = Records.EmptySearch();
            // The empty search's string array is replaced by a two-slot array, the length this
            // controller's search is given here.
            search.SearchStrings = new string[] { null, null };

            Assert.Equal(2, calibrations.Search(search).Count);
        }
    }
}
