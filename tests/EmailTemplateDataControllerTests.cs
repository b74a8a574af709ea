/*
 * Tests SearchReportingTemplateByDivisionIdAndLocationIds, which takes a division id and the
 * location ids as array text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class EmailTemplateDataControllerTests
    {
        private readonly EmailTemplateDataController controller = new EmailTemplateDataController();

        public EmailTemplateDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchReportingTemplateMatchesTheDivisionAndAnyOfTheLocations()
        {
            controller.InsertMany(new List<EmailTemplate>
            {
                new EmailTemplate { TemplateName = "A", DivisionID = 1, LocationID = 10 },
                new EmailTemplate { TemplateName = "B", DivisionID = 1, LocationID = 11 },
                new EmailTemplate { TemplateName = "C", DivisionID = 2, LocationID = 10 },
                new EmailTemplate { TemplateName = "D", DivisionID = 1, LocationID = 12 }
            });

            // Division 1 with locations 10 and 12 gives A and D. C has location 10 but division 2,
            // and B's location 11 is not listed. An empty array gives no templates.
            Assert.Equal(new[] { "A", "D" }, controller.SearchReportingTemplateByDivisionIdAndLocationIds(1, "[10,12]").Select(t => t.TemplateName));
            Assert.Empty(controller.SearchReportingTemplateByDivisionIdAndLocationIds(1, "[]"));
        }
    }
}
