/*
 * Checks the XML insert and XML update of cross-standard calculation rows; both tests use one
 * controller held in a field.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SamplesJobCrossStandardCalculationDataControllerTests
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this controller is created before
        /// Database.Fresh is called; xUnit makes a new test-class instance, and with it a new
        /// controller, for every test.
        /// </summary>
        private readonly SamplesJobCrossStandardCalculationDataController calculations = new SamplesJobCrossStandardCalculationDataController();

        public SamplesJobCrossStandardCalculationDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void InsertManyXMLStoresTheRecordsAndReturnsThemWithKeys()
        {
            var stored = calculations.InsertManyXML(new List<SamplesJobCrossStandardCalculation>
            {
                new SamplesJobCrossStandardCalculation { JobID = 100, SampleID = 1 }, new SamplesJobCrossStandardCalculation { JobID = 100, SampleID = 2 }
            });

            // The returned records carry keys 1 and 2 from the empty table, not just the stored
            // rows.
            Assert.Equal(new long[] { 1, 2 }, stored.Select(c => c.SamplesJobCrossStandardCalculationID));
            Assert.Equal(new long?[] { 1, 2 }, calculations.GetAll().Select(c => c.SampleID).OrderBy(i => i));
        }

        [Fact]
        public void UpdateManyXMLChangesTheRecordsByKey()
        {
            var saved = calculations.InsertMany(new List<SamplesJobCrossStandardCalculation>
            {
                new SamplesJobCrossStandardCalculation { JobID = 100, SampleID = 1 }, new SamplesJobCrossStandardCalculation { JobID = 100, SampleID = 2 }
            });
            saved[0].SampleID = 5;

            calculations.UpdateManyXML(new List<SamplesJobCrossStandardCalculation> { saved[0] });

            // Sample 1 became 5 while the untouched row keeps 2.
            Assert.Equal(new long?[] { 2, 5 }, calculations.GetAll().Select(c => c.SampleID).OrderBy(i => i));
        }
    }
}
