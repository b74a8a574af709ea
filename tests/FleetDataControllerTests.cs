/*
 * Tests that GetManyFleet returns the fleets whose named field holds one of the values in the XML
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class FleetDataControllerTests
    {
        private readonly FleetDataController controller = new FleetDataController();

        public FleetDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyFleetMatchesTheListedValuesOfTheField()
        {
            // The three empty fleets get keys 1 to 3, so listing 1 and 3 for FleetID returns those
            // two in key order.
            controller.InsertMany(new List<Fleet> { new Fleet(), new Fleet(), new Fleet() });

            var fleets = controller.GetManyFleet(Global.XMLStringBuilder("Root", "FleetID", new List<string> { "1", "3" }), "FleetID");

            Assert.Equal(new[] { 1, 3 }, fleets.Select(f => f.FleetID));
        }
    }
}
