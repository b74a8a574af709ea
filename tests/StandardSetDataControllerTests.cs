/*
 * Checks how StandardSetDataController links standards to sets through detail rows, which are read
 * back with StandardSetDetailDataController. MapStandardToStandardSet writes one detail per call.
 * GetStandardDetailByStandardSetID reads a set's details, and RemoveStandardToStandardSet deletes
 * a single standard-and-set pair.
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
    public class StandardSetDataControllerTests
    {
        private readonly StandardSetDataController sets = new StandardSetDataController();

        public StandardSetDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void MapStandardToStandardSetStoresTheDetail()
        {
            // The arguments are standard, set, then sequence; the assertion below checks them in
            // that order.
            sets.MapStandardToStandardSet(4, 1, 2);

            // Single throws unless exactly one detail row exists after one mapping.
            var detail = new StandardSetDetailDataController().GetAll().Single();
            Assert.Equal(new[] { 4, 1, 2 }, new[] { detail.StandardID, detail.StandardSetID, detail.StandardSequence });
        }

        [Fact]
        public void GetStandardDetailByStandardSetIDGivesTheSetsDetails()
        {
            sets.MapStandardToStandardSet(4, 1, 1);
            sets.MapStandardToStandardSet(5, 2, 1);
            sets.MapStandardToStandardSet(6, 1, 2);

            // Standards 4 and 6 were mapped to set 1, and standard 5 to set 2.
            Assert.Equal(new[] { 4, 6 }, sets.GetStandardDetailByStandardSetID(1).Select(d => d.StandardID));
        }

        [Fact]
        public void RemoveStandardToStandardSetRemovesThatPairOnly()
        {
            sets.MapStandardToStandardSet(4, 1, 1);
            sets.MapStandardToStandardSet(4, 2, 1);

            // Standard 4 is in sets 1 and 2. Only its link to set 1 goes, so set 2 remains.
            sets.RemoveStandardToStandardSet(4, 1);

            Assert.Equal(new[] { 2 }, new StandardSetDetailDataController().GetAll().Select(d => d.StandardSetID));
        }
    }
}
