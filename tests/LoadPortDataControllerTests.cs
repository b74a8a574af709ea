/*
 * Tests that a load port is fetched by its ID, and that null is returned for an ID with no row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class LoadPortDataControllerTests
    {
        public LoadPortDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByLoadPortsIdGetsTheLoadPortOfThatId()
        {
            var ports = new LoadPortDataController();
            // Two default load ports take IDs 1 and 2, so ID 3 has no row.
            ports.InsertMany(new List<LoadPort> { new LoadPort(), new LoadPort() });

            Assert.Equal(2, ports.GetLoadPortsByLoadPortsID(2).LoadPortID);
            Assert.Null(ports.GetLoadPortsByLoadPortsID(3));
        }
    }
}
