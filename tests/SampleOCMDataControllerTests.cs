/*
 * Checks two lookups of OCM records: by job, joined through Sample rows, and by a comma-separated
 * text of sample IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleOCMDataControllerTests
    {
        public SampleOCMDataControllerTests()
        {
            Database.Fresh();
        }

        private static void SaveSamplesOfJobs()
        {
            // Sample rows with only their ID and job: samples 1 and 3 go to job 100, sample 2 to
            // job 200.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Sample (SampleID, JobID) VALUES (1, 100), (2, 200), (3, 100)");
        }

        [Fact]
        public void GetManyByJobIDReturnsTheRecordsOfTheJobsSamples()
        {
            SaveSamplesOfJobs();
            var controller = new SampleOCMDataController();
            controller.InsertMany(new List<SampleOCM> { new SampleOCM { SampleID = 1 }, new SampleOCM { SampleID = 2 }, new SampleOCM { SampleID = 3 } });

            Assert.Equal(new long[] { 1, 3 }, controller.GetManyByJobID(100).Select(s => s.SampleID).OrderBy(i => i));
        }

        [Fact]
        public void GetManySampleOCMsBySampleIDsTakesACommaSeparatedListAndEmptyTextFindsNothing()
        {
            var controller = new SampleOCMDataController();
            controller.InsertMany(new List<SampleOCM> { new SampleOCM { SampleID = 1 }, new SampleOCM { SampleID = 2 }, new SampleOCM { SampleID = 3 } });

            // Sample 2 is left out of the list, so its record must not appear.
            Assert.Equal(new long[] { 1, 3 }, controller.GetManySampleOCMsBySampleIDs("1,3").Select(s => s.SampleID).OrderBy(i => i));
            // An empty list must yield an empty result, not an exception.
            Assert.Empty(controller.GetManySampleOCMsBySampleIDs(""));
        }
    }
}
