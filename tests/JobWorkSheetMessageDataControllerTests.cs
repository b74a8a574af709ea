/*
 * Checks reading worksheet messages by job and note. A null note ID matches only the messages that
 * have no note.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobWorkSheetMessageDataControllerTests
    {
        public JobWorkSheetMessageDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void MessagesByJobAndNoteMatchTheNoteOrNoNote()
        {
            var messages = new JobWorkSheetMessageDataController();
            messages.InsertMany(new List<JobWorksheetMessage>
            {
                new JobWorksheetMessage { JobID = 5, NoteID = 1 }, new JobWorksheetMessage { JobID = 5, NoteID = null },
                new JobWorksheetMessage { JobID = 5, NoteID = 2 }, new JobWorksheetMessage { JobID = 6, NoteID = 1 }
            });

            // Message 4 also has note 1 but belongs to job 6.
            Assert.Equal(new[] { 1 }, messages.GetJobWorksheetMessageByJobIDAndByNoteID(5, 1).Select(m => m.JobWorksheetMessageID));
            // A null note ID selects only message 2, which has no note, and does not return every
            // message of job 5.
            Assert.Equal(new[] { 2 }, messages.GetJobWorksheetMessageByJobIDAndByNoteID(5, null).Select(m => m.JobWorksheetMessageID));
        }
    }
}
