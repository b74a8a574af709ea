/*
 * Tests that DeleteByBelongToAndRecordID removes a row only when both its owner type and its
 * RecordID match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class EmailTemplateAndDistributionListDetailDataControllerTests
    {
        private readonly EmailTemplateAndDistributionListDetailDataController controller = new EmailTemplateAndDistributionListDetailDataController();

        public EmailTemplateAndDistributionListDetailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void DeleteByBelongToAndRecordIDRemovesOnlyThatOwnersRows()
        {
            controller.InsertMany(new List<EmailTemplateAndDistributionListDetail>
            {
                new EmailTemplateAndDistributionListDetail { BelongsTo = "EmailTemplate", RecordID = "3", Value = "a" },
                new EmailTemplateAndDistributionListDetail { BelongsTo = "EmailTemplate", RecordID = "3", Value = "b" },
                new EmailTemplateAndDistributionListDetail { BelongsTo = "EmailTemplate", RecordID = "4", Value = "c" },
                new EmailTemplateAndDistributionListDetail { BelongsTo = "DistributionList", RecordID = "3", Value = "d" }
            });

            // Rows a and b match both values. Row c shares the owner type but not the RecordID,
            // and row d shares the RecordID but not the owner type, so c and d remain.
            controller.DeleteByBelongToAndRecordID("EmailTemplate", "3");

            Assert.Equal(new[] { "c", "d" }, controller.GetAll().Select(d => d.Value));
        }
    }
}
