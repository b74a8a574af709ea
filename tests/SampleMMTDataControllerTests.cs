/*
 * Checks that MMT records are found by job through their sample: raw Sample rows link samples 1
 * and 3 to job 100 and sample 2 to job 200, so only two of the three stored records may match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleMMTDataControllerTests
    {
        public SampleMMTDataControllerTests()
        {
            // xUnit builds a new instance for every test, so this runs before each one.
            Database.Fresh();
        }

        private static void SaveSamplesOfJobs()
        {
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Sample (SampleID, JobID) VALUES (1, 100), (2, 200), (3, 100)");
        }

        [Fact]
        public void GetManyByJobIDReturnsTheRecordsOfTheJobsSamples()
        {
            SaveSamplesOfJobs();
            var controller = new SampleMMTDataController();
            controller.InsertMany(new List<SampleMMT> { new SampleMMT { SampleID = 1 }, new SampleMMT { SampleID = 2 }, new SampleMMT { SampleID = 3 } });

            Assert.Equal(new long[] { 1, 3 }, controller.GetManyByJobID(100).Select(s => s.SampleID).OrderBy(i => i));
        }
    }
}
