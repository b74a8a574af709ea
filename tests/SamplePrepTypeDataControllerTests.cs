/*
 * Checks that the location lookup returns the one prep-type record stored for that location,
 * identified by the key InsertMany gave it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SamplePrepTypeDataControllerTests
    {
        public SamplePrepTypeDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetOneByLocationIDFindsThePrepTypeOfTheLocation()
        {
            var types = new SamplePrepTypeDataController();
            // Two locations with one record each, so location 2 has exactly one candidate.
            var saved = types.InsertMany(new List<SamplePrepType> { new SamplePrepType { LocationID = 1 }, new SamplePrepType { LocationID = 2 } });

            Assert.Equal(saved[1].SamplePrepTypeID, types.GetOneByLocationID(2).SamplePrepTypeID);
        }
    }
}
