/*
 * Tests lookups of batches, their objects and their template analyses, plus the bulk XML insert of
 * batch objects. Keys are checked in insert order, so each test depends on the store the
 * constructor resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class BatchDataControllerTests
    {
        public BatchDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void BatchesAreFoundByIdOrNameWithinASchemeOrAnyScheme()
        {
            var batches = new BatchDataController();
            batches.InsertMany(new List<Batch> { new Batch { Name = "B1", SchemeID = 1 }, new Batch { Name = "B1", SchemeID = 2 }, new Batch { Name = "B2", SchemeID = 1 } });

            // Batch 2 is in scheme 2, so asking for it under scheme 1 gives an empty list, and a
            // null scheme drops that filter.
            Assert.Equal(new long[] { 2 }, batches.GetBatchByBatchIDAndSchemeID(2, 2).Select(b => b.BatchID));
            Assert.Empty(batches.GetBatchByBatchIDAndSchemeID(2, 1));
            Assert.Equal(new long[] { 3 }, batches.GetBatchByBatchIDAndSchemeID(3, null).Select(b => b.BatchID));
            // Two batches are named B1, one in each scheme: the scheme picks one of them, and null
            // returns both.
            Assert.Equal(new long[] { 2 }, batches.GetBatchByBatchNameAndSchemeID("B1", 2).Select(b => b.BatchID));
            Assert.Equal(new long[] { 1, 2 }, batches.GetBatchByBatchNameAndSchemeID("B1", null).Select(b => b.BatchID));
        }

        [Fact]
        public void BatchObjectsAreFoundByOneOrSeveralBatches()
        {
            var objects = new BatchObjectsDataController();
            objects.InsertMany(new List<BatchObjects> { new BatchObjects { BatchID = 1 }, new BatchObjects { BatchID = 2 }, new BatchObjects { BatchID = 3 }, new BatchObjects { BatchID = 1 } });

            // Objects 1 and 4 belong to batch 1. The multi-batch query's order is not relied on,
            // hence the OrderBy.
            Assert.Equal(new[] { 1, 4 }, objects.GetBatchObjectsByBatchID(1).Select(o => o.BatchObjectsID));
            Assert.Equal(new[] { 1, 3, 4 }, objects.GetManyBatchObjectsByBatchID(new List<long> { 1, 3 }).Select(o => o.BatchObjectsID).OrderBy(i => i));
        }

        [Fact]
        public void InsertManyBatchObjectsXMLInsertsEveryRecordUnderANewKey()
        {
            var objects = new BatchObjectsDataController();
            // One record is stored first, so the bulk insert must start at key 2 even though the
            // first new record claims key 1.
            objects.InsertOne(new BatchObjects { BatchID = 1, ObjectType = "Sample" });

            // The ampersand in ObjectType must survive the XML round trip unchanged.
            var stored = objects.InsertManyBatchObjectsXML(new List<BatchObjects>
            {
                new BatchObjects { BatchObjectsID = 1, BatchID = 2, ObjectID = 5, ObjectType = "Job & Sample", SequenceNo = 1 },
                new BatchObjects { BatchID = 2, ObjectType = "Sample" }
            });

            Assert.Equal(new[] { 2, 3 }, stored.Select(o => o.BatchObjectsID));
            Assert.Equal("Job & Sample", stored[0].ObjectType);
            Assert.Equal(5, stored[0].ObjectID);
            // The total is three records: the earlier one plus the two new ones, with none
            // overwritten.
            Assert.Equal(3, objects.GetAll().Count);
        }

        [Fact]
        public void GetBatchTemplateAnalysisByBatchIDReturnsThatBatchsRecords()
        {
            var analyses = new BatchTemplateAnalysisDataController();
            analyses.InsertMany(new List<BatchTemplateAnalysis> { new BatchTemplateAnalysis { BatchID = 8 }, new BatchTemplateAnalysis { BatchID = 9 } });

            Assert.Equal(new[] { 2 }, analyses.GetBatchTemplateAnalysisByBatchID(9).Select(a => a.BatchTemplateAnalysisID));
        }
    }
}
