/*
 * Checks StatusTypeDataController's lookups by location and by name. Three types are inserted
 * after Database.Fresh and take keys 1 to 3 in insert order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class StatusTypeDataControllerTests
    {
        private readonly StatusTypeDataController types = new StatusTypeDataController();

        public StatusTypeDataControllerTests()
        {
            Database.Fresh();
            types.InsertMany(new List<StatusType>
            {
                new StatusType { StatusTypeName = "Open", LocationID = 7 },
                new StatusType { StatusTypeName = "Closed", LocationID = 8 },
                new StatusType { StatusTypeName = "Held", LocationID = 7 }
            });
        }

        [Fact]
        public void GetStatusTypeByLocationIDGivesTheLocationsTypes()
        {
            // Open and Held are at location 7 and are returned in insert order. Closed, at
            // location 8, is left out.
            Assert.Equal(new[] { "Open", "Held" }, types.GetStatusTypeByLocationID(7).Select(t => t.StatusTypeName));
        }

        [Fact]
        public void GetStatusTypeByNameGivesTheNamedTypeOrNull()
        {
            // Closed was inserted second, so it has key 2.
            Assert.Equal(2, types.GetStatusTypeByName("Closed").StatusTypeID);
            // An unknown name gives null rather than throwing.
            Assert.Null(types.GetStatusTypeByName("Lost"));
        }
    }
}
