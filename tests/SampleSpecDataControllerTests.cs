/*
 * Checks the sample-spec lookup that takes an XML list of values built by Global.XMLStringBuilder,
 * the name of the field to match, and an optional extra condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleSpecDataControllerTests
    {
        public SampleSpecDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManySampleSpecsByFieldMatchesTheListedValuesAndTheExtraFilter()
        {
            var specs = new SampleSpecDataController();
            specs.InsertMany(new List<SampleSpec> { new SampleSpec { SampleID = 1, SpecID = 5 }, new SampleSpec { SampleID = 2, SpecID = 5 }, new SampleSpec { SampleID = 1, SpecID = 6 } });
            string samples = Global.XMLStringBuilder("Samples", "SampleID", new List<string> { "1", "2" });

            Assert.Equal(3, specs.GetManySampleSpecsByField(samples, "SampleID").Count);
            // All three rows have sample 1 or 2; the added SpecID=6 condition leaves only the
            // third.
            Assert.Equal(new int?[] { 6 }, specs.GetManySampleSpecsByField(samples, "SampleID", "SpecID=6").Select(s => s.SpecID));
        }
    }
}
