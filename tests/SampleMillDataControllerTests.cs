/*
 * Exercises the mill-record controller in three ways: looking records up by job through the Sample
 * table, inserting a batch through the XML path after a single insert, and updating a batch by key
 * while leaving other rows alone. Each test starts from the state Database.Fresh leaves, and the
 * key assertions rely on keys counting up from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleMillDataControllerTests
    {
        public SampleMillDataControllerTests()
        {
            Database.Fresh();
        }

        private static void SaveSamplesOfJobs()
        {
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Sample (SampleID, JobID) VALUES (1, 100), (2, 200), (3, 100)");
        }

        [Fact]
        public void GetSampleMillByJobIDReturnsTheMillingOfTheJobsSamples()
        {
            SaveSamplesOfJobs();
            var mills = new SampleMillDataController();
            mills.InsertMany(new List<SampleMill> { new SampleMill { SampleID = 1, MillID = 7 }, new SampleMill { SampleID = 2, MillID = 8 } });

            // Sample 3 of job 100 has no mill record and sample 2 belongs to job 200, so only mill
            // 7 is expected.
            Assert.Equal(new int?[] { 7 }, mills.GetSampleMillByJobID(100).Select(m => m.MillID));
        }

        [Fact]
        public void InsertManyXMLStoresEveryRecordWithNewKeys()
        {
            var mills = new SampleMillDataController();
            mills.InsertOne(new SampleMill { SampleID = 1, MillID = 7 });

            mills.InsertManyXML(new List<SampleMill> { new SampleMill { SampleID = 2, MillID = 8, CreatedBy = "ann", CreatedOn = new DateTime(2024, 1, 2, 15, 4, 5) }, new SampleMill { SampleID = 3, MillID = 9 } });

            var all = mills.GetAll().OrderBy(m => m.SampleMillID).ToList();
            // The single insert took key 1, so the two batch rows must get 2 and 3.
            Assert.Equal(new[] { 1, 2, 3 }, all.Select(m => m.SampleMillID));
            // The time carries seconds, so this also checks they survive the XML round trip.
            Assert.Equal(new DateTime(2024, 1, 2, 15, 4, 5), all[1].CreatedOn);
            Assert.Null(all[2].CreatedBy);
        }

        [Fact]
        public void UpdateManyXMLChangesTheRecordsByKey()
        {
            var mills = new SampleMillDataController();
            var saved = mills.InsertMany(new List<SampleMill> { new SampleMill { SampleID = 1, MillID = 7 }, new SampleMill { SampleID = 2, MillID = 8 } });
            saved[1].MillID = 80;
            saved[1].LastUpdatedBy = "bob";

            // Only the second record is passed, so the first must keep mill 7.
            mills.UpdateManyXML(new List<SampleMill> { saved[1] });

            Assert.Equal(80, mills.GetOne(saved[1].SampleMillID).MillID);
            Assert.Equal("bob", mills.GetOne(saved[1].SampleMillID).LastUpdatedBy);
            Assert.Equal(7, mills.GetOne(saved[0].SampleMillID).MillID);
        }
    }
}
