/*
 * Checks that the report export template controller returns only the templates whose IDs are
 * listed in an XML ID string, and that a null ID string throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ReportExportTemplateDataControllerTests
    {
        [Fact]
        public void ManyByIdsGetsTheListedTemplates()
        {
            Database.Fresh();
            var templates = new ReportExportTemplateDataController();
            templates.InsertMany(new List<ReportExportTemplate> { new ReportExportTemplate(), new ReportExportTemplate(), new ReportExportTemplate() });

            // After Database.Fresh the three inserts get IDs 1 to 3, so listing "1" and "3" must
            // return exactly those two, in that order.
            Assert.Equal(new[] { 1, 3 }, templates.GetManyReportExportTemplatesByIDs(Global.XMLStringBuilder("IDs", "ID", new List<string> { "1", "3" })).Select(t => t.ReportExportTemplateID));
            Assert.Throws<Exception>(() => templates.GetManyReportExportTemplatesByIDs(null));
        }
    }
}
