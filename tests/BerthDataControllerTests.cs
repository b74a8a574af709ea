/*
 * Checks that GetBerthsByBerthsID returns the berth with the given key, here 2 of the two
 * inserted, and null for key 3, which was never stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class BerthDataControllerTests
    {
        public BerthDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetBerthsByBerthsIDReturnsTheBerthOfThatId()
        {
            var berths = new BerthDataController();
            berths.InsertMany(new List<Berth> { new Berth(), new Berth() });

            Assert.Equal(2, berths.GetBerthsByBerthsID(2).BerthID);
            Assert.Null(berths.GetBerthsByBerthsID(3));
        }
    }
}
