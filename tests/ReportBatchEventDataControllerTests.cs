/*
 * Checks that the XML update of report batch events updates the record whose id is given and
 * inserts the record whose id is -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ReportBatchEventDataControllerTests
    {
        public ReportBatchEventDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void UpdateEventsXmlUpdatesKeyedAndInsertsNewRecords()
        {
            var events = new ReportBatchEventDataController();
            events.InsertOne(new ReportBatchEvent { Title = "Old" });

            // Id 1 refers to the stored Old event, which is retitled New; id -1 marks a new
            // record, which gets id 2.
            var stored = events.UpdateReportBatchEventsXML("<ReportBatchEvents><ReportBatchEvent><ReportBatchEventID>1</ReportBatchEventID><Title>New</Title></ReportBatchEvent>"
                + "<ReportBatchEvent><ReportBatchEventID>-1</ReportBatchEventID><Title>Added</Title></ReportBatchEvent></ReportBatchEvents>");

            Assert.Equal(new[] { 1, 2 }, stored.Select(e => e.ReportBatchEventID));
            // Reading all events back shows that the update changed the stored row and that the
            // new row was added after it.
            Assert.Equal(new[] { "New", "Added" }, events.GetAll().Select(e => e.Title));
        }
    }
}
