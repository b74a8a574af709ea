/*
 * Tests lookups on EmailSpoolerDetailDataController against the three details that SaveDetails
 * stores in a fresh database. The lookups go by owner type plus RecordID list, by an XML id list
 * matched against the column an EmailSpoolerDetailGetMany value picks, and through Search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class EmailSpoolerDetailDataControllerTests
    {
        private readonly EmailSpoolerDetailDataController controller = new EmailSpoolerDetailDataController();

        public EmailSpoolerDetailDataControllerTests()
        {
            Database.Fresh();
        }

        /// <summary>
        /// Stores keys 1 to 3: spooler 1 holds keys 1 and 3, and spooler 2 holds key 2.
        /// </summary>
        private void SaveDetails()
        {
            controller.InsertMany(new List<EmailSpoolerDetail>
            {
                new EmailSpoolerDetail { EmailSpoolerID = 1, BelongsTo = "Job", RecordID = "7" },
                new EmailSpoolerDetail { EmailSpoolerID = 2, BelongsTo = "Job", RecordID = "8" },
                new EmailSpoolerDetail { EmailSpoolerID = 1, BelongsTo = "Sample", RecordID = "7" }
            });
        }

        [Fact]
        public void GetManyByBelongsToAndRecordIDsMatchesBoth()
        {
            SaveDetails();
            string ids = Global.XMLStringBuilder("Root", "RecordID", new List<string> { "7", "8" });

            // BelongsTo Job with RecordIDs 7 and 8 matches keys 1 and 2; key 3 has RecordID 7 but
            // belongs to Sample.
            Assert.Equal(new long[] { 1, 2 }, controller.GetManyEmailSpoolerDetailByBelongsToAndRecordIDs("Job", ids).Select(d => d.EmailSpoolerDetailID));
        }

        [Fact]
        public void GetManyByIDsMatchesTheNamedFieldAndRejectsEmptyXml()
        {
            SaveDetails();
            string ids = Global.XMLStringBuilder("Root", "ID", new List<string> { "1" });

            // The same id 1 matches spooler 1's details (keys 1 and 3) or detail key 1 alone,
            // depending on the enum value. An empty XML string throws an exception of exactly the
            // type Exception.
            Assert.Equal(new long[] { 1, 3 }, controller.GetManyByIDs(ids, EmailSpoolerDetailGetMany.EmailSpoolerID).Select(d => d.EmailSpoolerDetailID));
            Assert.Equal(new long[] { 1 }, controller.GetManyByIDs(ids, EmailSpoolerDetailGetMany.EmailSpoolerDetailID).Select(d => d.EmailSpoolerDetailID));
            Assert.Throws<Exception>(() => controller.GetManyByIDs("", EmailSpoolerDetailGetMany.EmailSpoolerID));
        }

        [Fact]
        public void SearchFiltersTheSpooler()
        {
            SaveDetails();
            var search = Records.EmptySearch();
            // SearchBigInts[1] filters by spooler id, so the value 1 gives keys 1 and 3.
            search.SearchBigInts[1] = 1;

            Assert.Equal(new long[] { 1, 3 }, controller.Search(search).Select(d => d.EmailSpoolerDetailID));
        }
    }
}
