/*
 * Checks two operations of the reporting template detail controller: deleting all details of one
 * template while keeping the others, and searching details by their template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ReportingTemplateDetailDataControllerTests
    {
        [Fact]
        public void DeleteByTemplateRemovesThatTemplatesDetailsOnly()
        {
            Database.Fresh();
            var details = new ReportingTemplateDetailDataController();
            details.InsertMany(new List<ReportingTemplateDetail> { new ReportingTemplateDetail { ReportingTemplateID = 1 }, new ReportingTemplateDetail { ReportingTemplateID = 2 } });

            // The method name is used exactly as the controller spells it; it removes every detail
            // whose ReportingTemplateID is 1.
            details.DeleteByRepoprtTemplateID(1);

            // Only the detail that belongs to template 2 should remain.
            Assert.Equal(new int?[] { 2 }, details.GetAll().Select(d => d.ReportingTemplateID));
        }

        [Fact]
        public void SearchFiltersTheTemplate()
        {
            Database.Fresh();
            var details = new ReportingTemplateDetailDataController();
            details.InsertMany(new List<ReportingTemplateDetail> { new ReportingTemplateDetail { ReportingTemplateID = 1 }, new ReportingTemplateDetail { ReportingTemplateID = 2 }, new ReportingTemplateDetail { ReportingTemplateID = 1 } });
            var search = Records.EmptySearch();
            // Slot 1 of SearchInts filters on the template; details 1 and 3 belong to template 1,
            // while detail 2 belongs to template 2 and drops out.
            search.SearchInts[1] = 1;

            Assert.Equal(new[] { 1, 3 }, details.Search(search).Select(d => d.ReportingTemplateDetailID));
        }
    }
}
