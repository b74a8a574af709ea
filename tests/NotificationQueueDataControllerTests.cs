/*
 * Tests the notification queue controller: searching by its long ID through the big-integer slot
 * of a search, and a batch save whose EvaluatedResult contains characters that XML must escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class NotificationQueueDataControllerTests
    {
        private readonly NotificationQueueDataController controller = new NotificationQueueDataController();

        public NotificationQueueDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchFiltersTheBigIntId()
        {
            controller.InsertMany(new List<NotificationQueue> { new NotificationQueue(), new NotificationQueue(), new NotificationQueue() });
            var search = Records.EmptySearch();
            // Slot 0 of SearchBigInts holds the queue ID to match.
            search.SearchBigInts[0] = 2;

            // The IDs are long, so the expected array is long[].
            Assert.Equal(new long[] { 2 }, controller.Search(search).Select(q => q.NotificationQueueID));
        }

        [Fact]
        public void BatchKeepsAComparisonInTheEvaluatedResult()
        {
            // The row given ID -1 is stored, and the returned entity carries the ID that GetOne
            // uses below.
            var stored = controller.ProcessManyNotificationQueueXML(new List<NotificationQueue> { new NotificationQueue { NotificationQueueID = -1, EvaluatedResult = "Fe < 0.5 & Cu > 1" } });

            // The "<", "&" and ">" in the text must come back exactly as written.
            Assert.Equal("Fe < 0.5 & Cu > 1", controller.GetOne(stored.Single().NotificationQueueID).EvaluatedResult);
        }
    }
}
