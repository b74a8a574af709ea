/*
 * Tests the performa sample lookups for one performa id and for a list of ids. Three samples, with
 * performa ids 1, 2 and 3, are inserted before each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PerformaSampleDataControllerTests
    {
        private readonly PerformaSampleDataController samples = new PerformaSampleDataController();
        private readonly List<PerformaSample> saved;

        public PerformaSampleDataControllerTests()
        {
            Database.Fresh();
            saved = samples.InsertMany(new List<PerformaSample> { new PerformaSample { PerformaID = 1 }, new PerformaSample { PerformaID = 2 }, new PerformaSample { PerformaID = 3 } });
        }

        [Fact]
        public void GetPerformaSampleByPerformaIDReturnsThatPerformasSamples()
        {
            Assert.Equal(new[] { saved[1].PerformaSampleID }, samples.GetPerformaSampleByPerformaID(2).Select(s => s.PerformaSampleID));
        }

        [Fact]
        public void ByMultiplePerformaIDKeepsTheOrderOfTheIdsAndRefusesNull()
        {
            // Asking for ids 3 then 1 must give sample 3 before sample 1, so results follow the
            // order of the list and not the order of the table.
            Assert.Equal(new[] { saved[2].PerformaSampleID, saved[0].PerformaSampleID },
                samples.GetPerformaSampleByMultiplePerformaID(new List<int> { 3, 1 }).Select(s => s.PerformaSampleID));
            // A null id list is expected to raise a plain Exception rather than return an empty
            // result.
            Assert.Throws<Exception>(() => samples.GetPerformaSampleByMultiplePerformaID(null));
        }
    }
}
