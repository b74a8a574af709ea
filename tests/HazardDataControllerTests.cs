/*
 * Checks that hazards can be filtered by division on a freshly reset database. The expected result
 * lists the names in insertion order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class HazardDataControllerTests
    {
        private readonly HazardDataController controller = new HazardDataController();

        public HazardDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetAllFilterByDivisionIDKeepsThatDivisionOnly()
        {
            controller.InsertMany(new List<Hazard>
            {
                new Hazard { HazardName = "Acid", DivisionID = 1 },
                new Hazard { HazardName = "Heat", DivisionID = 2 },
                new Hazard { HazardName = "Dust", DivisionID = 1 }
            });

            // Division 1 holds Acid and Dust, and Heat belongs to division 2. The expected order
            // matches the order of insertion.
            Assert.Equal(new[] { "Acid", "Dust" }, controller.GetAllFilterByDivisionID(1).Select(h => h.HazardName));
        }
    }
}
