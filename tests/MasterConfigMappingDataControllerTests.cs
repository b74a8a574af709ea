/*
 * Tests the master config mapping controller, which keys single rows by their Source text. Two
 * mappings are seeded, an active Client mapping and an inactive Job mapping. The tests cover
 * fetching by an XML or comma-separated ID list, update and delete through a row fetched by
 * source, and a batch call that inserts, updates and deletes according to each row's
 * ActionRequired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class MasterConfigMappingDataControllerTests
    {
        /// <summary>
        /// The controller is shared by the constructor's seeding and all three tests.
        /// </summary>
        private readonly MasterConfigMappingDataController mappings = new MasterConfigMappingDataController();

        public MasterConfigMappingDataControllerTests()
        {
            Database.Fresh();
            mappings.InsertMany(new List<MasterConfigMapping>
            {
                new MasterConfigMapping { Source = "Client", SourceID = "1", Target = "Customer", TargetID = "10", Active = true },
                new MasterConfigMapping { Source = "Job", SourceID = "2", Target = "Order", TargetID = "20", Active = false }
            });
        }

        [Fact]
        public void ManyByIdsTakesAnXmlListOrCommaSeparatedIds()
        {
            // The XML list holds one value, matched against TargetID below.
            string xml = Global.XMLStringBuilder("IDs", "ID", new List<string> { "20" });

            // Only the Job mapping has TargetID "20"; the inactive row is still returned.
            Assert.Equal(new[] { "Job" }, mappings.GetManyByIDs(xml, "TargetID").Select(m => m.Source));
            // A plain comma-separated string works in place of XML, matching SourceIDs "1" and
            // "2".
            Assert.Equal(new[] { "Client", "Job" }, mappings.GetManyByIDs("1,2", "SourceID").Select(m => m.Source));
            // An empty ID string throws rather than returning nothing.
            Assert.Throws<Exception>(() => mappings.GetManyByIDs("", "SourceID"));
        }

        [Fact]
        public void MappingsAreGotUpdatedAndDeletedBySource()
        {
            // GetOne takes the Source text, not a numeric ID.
            var job = mappings.GetOne("Job");
            job.Target = "Work";
            mappings.UpdateOne(job);
            // Deleting the fetched Client row leaves only the updated Job row for GetAll.
            mappings.DeleteOne(mappings.GetOne("Client"));

            Assert.Equal(new[] { "Work" }, mappings.GetAll().Select(m => m.Target));
            // For a source with no row, GetMany puts null at that position instead of dropping it.
            Assert.Null(mappings.GetMany(new List<string> { "Client" })[0]);
        }

        [Fact]
        public void XmlBatchInsertsUpdatesAndDeletesBySourceAndAction()
        {
            var client = mappings.GetOne("Client");
            // Marking Client with "Delete" asks the batch to remove it; Job has no action and only
            // a changed TargetID.
            client.ActionRequired = "Delete";
            var job = mappings.GetOne("Job");
            job.TargetID = "21";
            // The new row carries no TargetID, so it comes back as null.
            var added = new MasterConfigMapping { Source = "Sample", Target = "Specimen", ActionRequired = "Insert", CreatedOn = new DateTime(2024, 1, 2, 15, 0, 0) };

            // All three rows go through one call, which returns the rows it stored.
            var stored = mappings.ProcessManyMasterConfigMappingXML(new List<MasterConfigMapping> { client, job, added });

            // Only the updated Job and the inserted Sample are returned; the deleted Client is not
            // in the list.
            Assert.Equal(new[] { "21", null }, stored.Select(m => m.TargetID));
            Assert.Equal(new[] { "Job", "Sample" }, mappings.GetAll().Select(m => m.Source));
            // The batch stores the given CreatedOn value unchanged.
            Assert.Equal(new DateTime(2024, 1, 2, 15, 0, 0), mappings.GetOne("Sample").CreatedOn);
        }
    }
}
