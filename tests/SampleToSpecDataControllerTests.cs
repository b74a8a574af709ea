/*
 * Checks lookup of sample-to-spec links by a comma-separated text of sample IDs, and that a single
 * update and a delete sent through the XML batch each act on one row even when another row shares
 * its SpecID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleToSpecDataControllerTests
    {
        public SampleToSpecDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetSampleToSpecsBySampleIDsTakesACommaSeparatedList()
        {
            var sampleSpecs = new SampleToSpecDataController();
            sampleSpecs.InsertMany(new List<SampleToSpec> { new SampleToSpec { SpecID = 1, SampleID = 10 }, new SampleToSpec { SpecID = 2, SampleID = 20 }, new SampleToSpec { SpecID = 3, SampleID = 30 } });

            // Samples 10 and 30 belong to specs 1 and 3.
            Assert.Equal(new[] { 1, 3 }, sampleSpecs.GetSampleToSpecsBySampleIDs("10,30").Select(s => s.SpecID).OrderBy(i => i));
        }

        [Fact]
        public void UpdatesAndBatchDeletesTouchOnlyTheRecordOfThatSampleAndSpec()
        {
            var sampleSpecs = new SampleToSpecDataController();
            var saved = sampleSpecs.InsertMany(new List<SampleToSpec> { new SampleToSpec { SpecID = 7, SampleID = 1, SpecName = "a" }, new SampleToSpec { SpecID = 7, SampleID = 2, SpecName = "b" } });

            saved[0].SpecName = "c";
            sampleSpecs.UpdateOne(saved[0]);
            // Marking the record with ActionRequired "Delete" is what makes the XML batch remove
            // it.
            saved[1].ActionRequired = "Delete";
            sampleSpecs.ProcessManySampleToSpecXML(new List<SampleToSpec> { saved[1] });

            // Both rows had SpecID 7, so the one survivor with sample 1 and the new name shows
            // neither step matched by SpecID alone.
            Assert.Equal(new[] { "1 c" }, sampleSpecs.GetAll().Select(s => s.SampleID + " " + s.SpecName));
        }
    }
}
