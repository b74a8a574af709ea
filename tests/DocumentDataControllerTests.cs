/*
 * Tests three controllers, each on a fresh database: the upsert of DocumentDataController, the
 * lookup by code of DigestDataController, and the XML-string batch of
 * DryCalSampleResultDataController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class DocumentDataControllerTests
    {
        public DocumentDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void UpdateOrInsertOneInsertsANewDocumentAndLeavesOneStoredRecordPerKey()
        {
            var documents = new DocumentDataController();

            documents.UpdateOrInsertOne(new Document { DocumentID = 5 });
            // Saving key 5 twice leaves one row, and a document with no key set gets the next key
            // after 5, which is 6.
            documents.UpdateOrInsertOne(new Document { DocumentID = 5 });
            documents.UpdateOrInsertOne(new Document());

            Assert.Equal(new[] { 5, 6 }, documents.GetAll().Select(d => d.DocumentID));
        }

        [Fact]
        public void GetDigestByDigestCodeFindsTheCode()
        {
            var digests = new DigestDataController();
            digests.InsertMany(new List<Digest> { new Digest { DigestCode = "D1", LocationID = 1 }, new Digest { DigestCode = "D2", LocationID = 1 } });

            Assert.Equal("D2", digests.GetDigestByDigestCode("D2").DigestCode);
            // An unknown code gives null rather than an exception.
            Assert.Null(digests.GetDigestByDigestCode("D3"));
        }

        [Fact]
        public void ProcessManyDryCalSampleResultsXMLStringInsertsUpdatesAndDeletes()
        {
            var results = new DryCalSampleResultDataController();
            var saved = results.InsertMany(new List<DryCalSampleResult> { new DryCalSampleResult { samCV = "1" }, new DryCalSampleResult { samCV = "2" } });

            // The XML sends row 1 with a new value and a new row with key -1, which gets key 3,
            // and leaves row 2 out. The GetAll assert still finds "2", so a row left out of the
            // XML stays stored.
            var stored = results.ProcessManyDryCalSampleResultsXMLString("<DryCalSampleResults>"
                + "<DryCalSampleResult><DryCalSampleResultID>1</DryCalSampleResultID><samCV>1.5</samCV><CreatedOn>2024-02-03 16:00:00</CreatedOn></DryCalSampleResult>"
                + "<DryCalSampleResult><DryCalSampleResultID>-1</DryCalSampleResultID><samCV>3</samCV><samID>7</samID></DryCalSampleResult>"
                + "</DryCalSampleResults>");

            Assert.Equal(new long[] { 1, 3 }, stored.Select(r => r.DryCalSampleResultID));
            // The CreatedOn text in the XML is read back as the same DateTime on the returned
            // record.
            Assert.Equal(new DateTime(2024, 2, 3, 16, 0, 0), stored[0].CreatedOn);
            Assert.Equal(7, stored[1].samID);
            Assert.Equal(new[] { "1.5", "2", "3" }, results.GetAll().Select(r => r.samCV));
        }
    }
}
