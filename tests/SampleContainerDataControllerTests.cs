/*
 * Checks that the sample container controller matches listed values of the field named by its
 * second argument, and that an empty ID text throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleContainerDataControllerTests
    {
        public SampleContainerDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheListedValuesOfTheNamedFieldAndRefusesEmptyText()
        {
            var containers = new SampleContainerDataController();
            containers.InsertMany(new List<SampleContainer> { new SampleContainer { SampleID = 1 }, new SampleContainer { SampleID = 2 }, new SampleContainer { SampleID = 3 } });

            // The second argument selects the column the XML values match, here SampleID 1 and 3.
            var found = containers.GetManyByIDs(Global.XMLStringBuilder("Samples", "SampleID", new List<string> { "1", "3" }), "SampleID");

            // Sorted before comparing so the test does not depend on row order.
            Assert.Equal(new long?[] { 1, 3 }, found.Select(c => c.SampleID).OrderBy(i => i));
            // An empty string throws a plain Exception.
            Assert.Throws<Exception>(() => containers.GetManyByIDs("", "SampleID"));
        }
    }
}
