/*
 * Tests that a location is found by its address ID, and that null is returned when no location
 * uses the address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class LocationDataControllerTests
    {
        public LocationDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void StatusByAddressFindsTheLocationOfTheAddress()
        {
            var locations = new LocationDataController();
            locations.InsertMany(new List<Location> { new Location { AddressID = 8 }, new Location { AddressID = 9 } });

            // Address 9 belongs to the second location inserted, so its ID is 2.
            Assert.Equal(2, locations.GetStatusByAddressID(9).LocationID);
            Assert.Null(locations.GetStatusByAddressID(10));
        }
    }
}
