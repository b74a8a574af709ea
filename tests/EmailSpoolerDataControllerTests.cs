/*
 * Tests two EmailSpoolerDataController calls on a fresh database: a lookup by owner type plus an
 * XML list of RecordID values, and an XML update that changes only spoolers already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class EmailSpoolerDataControllerTests
    {
        private readonly EmailSpoolerDataController controller = new EmailSpoolerDataController();

        public EmailSpoolerDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByBelongsToAndRecordIDsMatchesBoth()
        {
            controller.InsertMany(new List<EmailSpooler>
            {
                new EmailSpooler { BelongsTo = "Job", RecordID = "7" },
                new EmailSpooler { BelongsTo = "Job", RecordID = "8" },
                new EmailSpooler { BelongsTo = "Sample", RecordID = "7" },
                new EmailSpooler { BelongsTo = "Job", RecordID = "9" }
            });
            // RecordIDs 7 and 9 with BelongsTo Job match keys 1 and 4; the Sample row with
            // RecordID 7 is left out.
            string ids = Global.XMLStringBuilder("Root", "RecordID", new List<string> { "7", "9" });

            Assert.Equal(new long[] { 1, 4 }, controller.GetManyEmailSpoolerByBelongsToAndRecordIDs("Job", ids).Select(s => s.EmailSpoolerID));
        }

        [Fact]
        public void UpdateEmailSpoolersXMLChangesOnlyTheGivenColumnsOfKnownSpoolers()
        {
            controller.InsertMany(new List<EmailSpooler> { new EmailSpooler { BelongsTo = "Job", RecordID = "7" }, new EmailSpooler { BelongsTo = "Job", RecordID = "8" } });

            // Key 2 exists and gets RecordID 80. Key 5 does not exist and the third entry has no
            // key, so neither is stored or returned. BelongsTo is absent from the XML and keeps
            // its stored value, Job.
            var updated = controller.UpdateEmailSpoolersXML(
                "<Root><EmailSpooler><EmailSpoolerID>2</EmailSpoolerID><RecordID>80</RecordID></EmailSpooler>"
                + "<EmailSpooler><EmailSpoolerID>5</EmailSpoolerID><RecordID>1</RecordID></EmailSpooler>"
                + "<EmailSpooler><RecordID>2</RecordID></EmailSpooler></Root>");

            Assert.Equal("Job 80", updated.Select(s => s.BelongsTo + " " + s.RecordID).Single());
            Assert.Equal(new[] { "7", "80" }, controller.GetAll().Select(s => s.RecordID));
        }
    }
}
