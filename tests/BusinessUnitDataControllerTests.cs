/*
 * Business units are keyed by their name: the lookup, GetMany, GetOne and DeleteOne all take or
 * match the name, and a null name is expected to throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class BusinessUnitDataControllerTests
    {
        public BusinessUnitDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void BusinessUnitsAreGotAndRemovedByName()
        {
            var units = new BusinessUnitDataController();
            units.InsertMany(new List<BusinessUnit> { new BusinessUnit { BusinessUnitName = "Coal" }, new BusinessUnit { BusinessUnitName = "Iron" } });

            Assert.Equal("Iron", units.GetBusinessUnitByBusinessUnitName("Iron").BusinessUnitName);
            // GetMany is expected to return units in the order the names are asked for, Iron
            // before Coal, not in insert order.
            Assert.Equal(new[] { "Iron", "Coal" }, units.GetMany(new List<string> { "Iron", "Coal" }).Select(u => u.BusinessUnitName));
            // A new object holding only the name is enough for DeleteOne, and GetOne by that name
            // then returns null.
            units.DeleteOne(new BusinessUnit { BusinessUnitName = "Coal" });
            Assert.Null(units.GetOne("Coal"));
            Assert.Throws<Exception>(() => units.GetBusinessUnitByBusinessUnitName(null));
        }
    }
}
