/*
 * Covers lookups of charts, chart data, data points and configuration items, where a null filter
 * argument widens the match. It also covers the bulk data point insert under a culture with
 * unusual formats. That last test swaps the current culture and restores it in finally, so later
 * tests see the original one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ChartDataControllerTests
    {
        public ChartDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ChartsAreFoundBySetAndActiveFlagWhenGiven()
        {
            var charts = new ChartDataController();
            charts.InsertMany(new List<Chart> { new Chart { ChartSetID = 1, Active = true }, new Chart { ChartSetID = 1, Active = false }, new Chart { ChartSetID = 2, Active = true } });

            // Set 1 has active chart 1 and inactive chart 2: true keeps only 1, and null ignores
            // the flag.
            Assert.Equal(new long[] { 1 }, charts.SearchByChartSetID(1, true).Select(c => c.ChartID));
            Assert.Equal(new long[] { 1, 2 }, charts.SearchByChartSetID(1, null).Select(c => c.ChartID));
        }

        [Fact]
        public void GetChartDataByChartSetIDFiltersSetAndActiveFlag()
        {
            var data = new ChartDataDataController();
            data.InsertMany(new List<ChartData> { new ChartData { ChartSetID = 4, Active = true }, new ChartData { ChartSetID = 4, Active = false }, new ChartData { ChartSetID = 5, Active = false } });

            // false selects inactive records, not any record: only record 2 in set 4 matches,
            // because record 3 is inactive but in set 5.
            Assert.Equal(new long[] { 2 }, data.GetChartDataByChartSetID(4, false).Select(c => c.ChartDataID));
            Assert.Equal(new long[] { 1, 2 }, data.GetChartDataByChartSetID(4, null).Select(c => c.ChartDataID));
        }

        [Fact]
        public void ChartDataPointsAreFoundBySetAndDataOrByJsonIds()
        {
            var points = new ChartDataPointDataController();
            points.InsertMany(new List<ChartDataPoint> { new ChartDataPoint { ChartSetID = 1, ChartDataID = 10 }, new ChartDataPoint { ChartSetID = 1, ChartDataID = 11 }, new ChartDataPoint { ChartSetID = 2, ChartDataID = 10 } });

            Assert.Equal(new long[] { 2 }, points.SearchByChartSetID(1, 11).Select(p => p.ChartDataPointID));
            // A null set drops that filter, so points 1 and 3 match ChartDataID 10 across sets 1
            // and 2.
            Assert.Equal(new long[] { 1, 3 }, points.SearchByChartSetID(null, 10).Select(p => p.ChartDataPointID));
            // The ids can also be passed as JSON array text.
            Assert.Equal(new long[] { 1, 3 }, points.GetByChartDataPointIDs("[1,3]").Select(p => p.ChartDataPointID));
        }

        [Fact]
        public void GetManyByIDsMatchesTheNamedFieldAndNeedsAList()
        {
            var items = new ChartConfigurationTestItemDataController();
            items.InsertMany(new List<ChartConfigurationTestItem> { new ChartConfigurationTestItem { ChartConfigurationID = 7 }, new ChartConfigurationTestItem { ChartConfigurationID = 8 } });

            var found = items.GetManyByIDs(Global.XMLStringBuilder("IDs", "ChartConfigurationID", new List<string> { "8" }), "ChartConfigurationID");

            Assert.Equal(new long[] { 2 }, found.Select(i => i.ChartConfigurationTestItemID));
            // An empty id list string is expected to throw a plain Exception instead of matching
            // everything.
            Assert.Throws<Exception>(() => items.GetManyByIDs("", "ChartConfigurationID"));
        }

        [Fact]
        public void PointBatchKeepsAfternoonTimesAndDecimalsUnderAnotherCulture()
        {
            // Clone gives a writable copy of the invariant culture. With both AM and PM
            // designators empty, a 12-hour time text no longer shows the half of the day, and ","
            // becomes the decimal separator.
            var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            culture.DateTimeFormat.AMDesignator = culture.DateTimeFormat.PMDesignator = "";
            culture.NumberFormat.NumberDecimalSeparator = ",";
            culture.NumberFormat.NumberGroupSeparator = ".";
            // The prior culture is saved so finally can restore it even when an assertion fails.
            CultureInfo before = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = culture;
            try
            {
                var tested = new DateTime(2024, 3, 5, 14, 5, 0);
                // 14:05 is after noon and 1.5 has a fraction, so both would change if the XML path
                // formatted them with the current culture; they must come back exactly.
                var stored = new ChartDataPointDataController().ProcessManyChartDataPointXML(new List<ChartDataPoint> { new ChartDataPoint { ChartDataPointID = -1, Value = 1.5m, TestedDateTime = tested } });

                Assert.Equal(tested, stored.Single().TestedDateTime);
                Assert.Equal(1.5m, stored.Single().Value);
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }
        }
    }
}
