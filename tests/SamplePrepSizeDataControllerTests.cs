/*
 * Checks that prep-size records are found by the JobID they carry themselves, with no Sample rows
 * involved: of two records for jobs 100 and 200, only the second may come back for job 200.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SamplePrepSizeDataControllerTests
    {
        public SamplePrepSizeDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetSamplePrepSizeByJobIDReturnsThoseOfTheJob()
        {
            var sizes = new SamplePrepSizeDataController();
            var saved = sizes.InsertMany(new List<SamplePrepSize> { new SamplePrepSize { JobID = 100 }, new SamplePrepSize { JobID = 200 } });

            Assert.Equal(new[] { saved[1].SamplePrepSizeID }, sizes.GetSamplePrepSizeByJobID(200).Select(s => s.SamplePrepSizeID));
        }
    }
}
