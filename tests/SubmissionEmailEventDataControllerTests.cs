/*
 * Checks that events are looked up by the submission email they belong to.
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
    public class SubmissionEmailEventDataControllerTests
    {
        [Fact]
        public void SearchBySubmissionEmailIDGivesTheEmailsEvents()
        {
            Database.Fresh();
            var events = new SubmissionEmailEventDataController();
            events.InsertMany(new List<SubmissionEmailEvent>
            {
                new SubmissionEmailEvent { SubmissionEmailID = 4 },
                new SubmissionEmailEvent { SubmissionEmailID = 4 },
                new SubmissionEmailEvent { SubmissionEmailID = 5 }
            });

            // Only the third event belongs to email 5, so the two events of email 4 must not
            // appear.
            Assert.Equal(new[] { 3 }, events.SearchBySubmissionEmailID(5).Select(e => e.SubmissionEmailEventID));
        }
    }
}
