/*
 * Checks that the reporting template controller's Search narrows the templates by ID when that
 * slot of an otherwise empty search is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ReportingTemplateDataControllerTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so each test also gets its own
        /// controller.
        /// </summary>
        private readonly ReportingTemplateDataController controller = new ReportingTemplateDataController();

        public ReportingTemplateDataControllerTests()
        {
            // Runs before every test, so each test starts from an empty database and numbers IDs
            // from 1.
            Database.Fresh();
        }

        [Fact]
        public void SearchFiltersTheId()
        {
            controller.InsertMany(new List<ReportingTemplate> { new ReportingTemplate(), new ReportingTemplate(), new ReportingTemplate() });
            var search = Records.EmptySearch();
            // Slot 0 of SearchInts holds the template ID filter here; the other slots stay empty,
            // so only template 2 matches.
            search.SearchInts[0] = 2;

            Assert.Equal(new[] { 2 }, controller.Search(search).Select(t => t.ReportingTemplateID));
        }
    }
}
