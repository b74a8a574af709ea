/*
 * Tests the label setting controller's lookups against three seeded settings. Rows 1 and 2 share
 * label type 1 but differ in location and active state; row 3 has label type 2. All three share
 * report template 9. The tests cover the custom ID list with its extra filters, the single custom
 * label lookup, and the listing by report template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class LabelSettingDataControllerTests
    {
        /// <summary>
        /// One controller instance serves the constructor's seeding and every test.
        /// </summary>
        private readonly LabelSettingDataController settings = new LabelSettingDataController();

        public LabelSettingDataControllerTests()
        {
            Database.Fresh();
            // Seeding runs after Database.Fresh, so these settings get IDs 1, 2 and 3.
            settings.InsertMany(new List<LabelSetting>
            {
                new LabelSetting { LabelTypeID = 1, ReportTemplateID = 9, LocationID = 3, WorkTypeID = 4, IsActive = true },
                new LabelSetting { LabelTypeID = 1, ReportTemplateID = 9, LocationID = 5, WorkTypeID = 4, IsActive = false },
                new LabelSetting { LabelTypeID = 2, ReportTemplateID = 9, LocationID = 3, WorkTypeID = 4, IsActive = true }
            });
        }

        [Fact]
        public void CustomIdsMatchTheFieldAndNarrowByTheGivenFilters()
        {
            string types = Global.XMLStringBuilder("IDs", "ID", new List<string> { "1" });

            // With no extra filters, label type 1 matches rows 1 and 2, whatever their location or
            // active state.
            Assert.Equal(new[] { 1, 2 }, settings.GetManyLabelSettingByCustomIDs(types, LabelSettingGetMany.LabelTypeID).Select(s => s.LabelSettingID));
            // Of the two type-1 rows only row 2 is inactive, so the extra arguments (4, false)
            // leave row 2 alone.
            Assert.Equal(new[] { 2 }, settings.GetManyLabelSettingByCustomIDs(types, LabelSettingGetMany.LabelTypeID, null, 4, false).Select(s => s.LabelSettingID));
            // A null ID list throws a plain Exception rather than returning an empty list.
            Assert.Throws<Exception>(() => settings.GetManyLabelSettingByCustomIDs(null, LabelSettingGetMany.LabelSettingID));
        }

        [Fact]
        public void CustomLabelIsTheFirstMatchOrNull()
        {
            // Row 2 is the only setting at location 5, and it is returned even though it is
            // inactive.
            Assert.Equal(2, settings.GetLabelSettingForCustomLabel(5, 4, 1, 9).LabelSettingID);
            // Changing the label type to 2 leaves no row at location 5, so null comes back.
            Assert.Null(settings.GetLabelSettingForCustomLabel(5, 4, 2, 9));
        }

        [Fact]
        public void SettingsByReportTemplateFilterLabelTypeOnly()
        {
            // Inactive row 2 is included, so this lookup does not filter on the active flag.
            Assert.Equal(new[] { 1, 2 }, settings.GetLabelSettingsByReportTemplateID(1, 9).Select(s => s.LabelSettingID));
            // No setting uses template 8, so the result is empty rather than null.
            Assert.Empty(settings.GetLabelSettingsByReportTemplateID(1, 8));
        }
    }
}
