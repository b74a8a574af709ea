/*
 * Checks that the report template controller's GetManyByIDs returns only the templates with the
 * listed IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ReportTemplateDataControllerTests
    {
        [Fact]
        public void ManyByIdsGetsTheListedTemplates()
        {
            Database.Fresh();
            var templates = new ReportTemplateDataController();
            templates.InsertMany(new List<ReportTemplate> { new ReportTemplate(), new ReportTemplate() });

            // The ReportTemplateGetMany.ReportTemplateID argument makes the listed values match
            // the template ID column, so listing "2" returns only the second template.
            Assert.Equal(new[] { 2 }, templates.GetManyByIDs(Global.XMLStringBuilder("IDs", "ID", new List<string> { "2" }), ReportTemplateGetMany.ReportTemplateID).Select(t => t.ReportTemplateID));
        }
    }
}
