/*
 * Checks that the reporting comment controller matches listed values of a named field and then
 * narrows them with an extra column=value filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ReportingCommentDataControllerTests
    {
        [Fact]
        public void ByFieldMatchesTheValuesAndTheExtraFilter()
        {
            Database.Fresh();
            var comments = new ReportingCommentDataController();
            comments.InsertMany(new List<ReportingComment> { new ReportingComment { RecordID = 5, BelongsTo = "Job" }, new ReportingComment { RecordID = 5, BelongsTo = "Sample" } });

            // Both comments have RecordID 5, so the ID list alone matches both; the
            // "BelongsTo=Sample" filter leaves only the second.
            Assert.Equal(new[] { "Sample" }, comments.GetManyReportingCommentsByField(Global.XMLStringBuilder("IDs", "RecordID", new List<string> { "5" }), "RecordID", "BelongsTo=Sample").Select(c => c.BelongsTo));
        }
    }
}
