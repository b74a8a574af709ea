/*
 * Covers the OP-record controller: its job lookup through Sample rows, its lookup by a
 * comma-separated text of sample IDs, and the connection it hands out. The last test writes a
 * record through the controller and reads it back with plain SQL over that connection, which shows
 * both use the same database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleOPDataControllerTests
    {
        public SampleOPDataControllerTests()
        {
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
            var controller = new SampleOPDataController();
            controller.InsertMany(new List<SampleOP> { new SampleOP { SampleID = 1 }, new SampleOP { SampleID = 2 }, new SampleOP { SampleID = 3 } });

            Assert.Equal(new long[] { 1, 3 }, controller.GetManyByJobID(100).Select(s => s.SampleID).OrderBy(i => i));
        }

        [Fact]
        public void GetManySampleOPsBySampleIDsTakesACommaSeparatedListAndEmptyTextFindsNothing()
        {
            var controller = new SampleOPDataController();
            controller.InsertMany(new List<SampleOP> { new SampleOP { SampleID = 1 }, new SampleOP { SampleID = 2 }, new SampleOP { SampleID = 3 } });

            Assert.Equal(new long[] { 1, 3 }, controller.GetManySampleOPsBySampleIDs("1,3").Select(s => s.SampleID).OrderBy(i => i));
            // Empty text yields no records instead of failing.
            Assert.Empty(controller.GetManySampleOPsBySampleIDs(""));
        }

        [Fact]
        public void GetDBConnectionOpensTheControllersDatabase()
        {
            new SampleOPDataController().InsertOne(new SampleOP { SampleID = 9 });

            using (var connection = new SampleOPDataController().GetDBConnection())
            {
                // The test opens the connection itself, so it expects to receive one that is not
                // yet open.
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "SELECT SampleID FROM SampleOP";
                // Expecting a boxed long means the stored SampleID must come back as a 64-bit
                // integer; an int would not equal 9L.
                Assert.Equal(9L, command.ExecuteScalar());
            }
        }
    }
}
