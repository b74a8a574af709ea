/*
 * Checks that attachments are looked up by submission email ID, with the results in insertion
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SubmissionEmailAttachmentDataControllerTests
    {
        [Fact]
        public void GetSubmissionEmailAttachmentsBySubmissionEmailIDGivesTheEmailsAttachments()
        {
            Database.Fresh();
            var attachments = new SubmissionEmailAttachmentDataController();
            attachments.InsertMany(new List<SubmissionEmailAttachment>
            {
                new SubmissionEmailAttachment { SubmissionEmailID = 4 },
                new SubmissionEmailAttachment { SubmissionEmailID = 5 },
                new SubmissionEmailAttachment { SubmissionEmailID = 4 }
            });

            // Email 4 owns the first and third attachments, so the IDs are 1 and 3; the second
            // attachment belongs to email 5 and is left out.
            Assert.Equal(new[] { 1, 3 }, attachments.GetSubmissionEmailAttachmentsBySubmissionEmailID(4).Select(a => a.SubmissionEmailAttachmentID));
        }
    }
}
