/*
 * Tests the performa lookups by location, and by location plus scheme, against three performas
 * stored fresh before each test. The saved list keeps the inserted records so that expectations
 * can use the PerformaIDs they were given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PerformaDataControllerTests
    {
        private readonly PerformaDataController performas = new PerformaDataController();
        private readonly List<Performa> saved;

        public PerformaDataControllerTests()
        {
            Database.Fresh();
            saved = performas.InsertMany(new List<Performa>
            {
                new Performa { LocationID = 1, SchemeID = 10 }, new Performa { LocationID = 1, SchemeID = 20 }, new Performa { LocationID = 2, SchemeID = 10 }
            });
        }

        /// <summary>
        /// Sorts the ids so the assertions do not depend on the order in which rows come back.
        /// </summary>
        private int[] Ids(IEnumerable<Performa> found)
        {
            return found.Select(p => p.PerformaID).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void GetPerformaByLocationIDReturnsThoseOfTheLocation()
        {
            Assert.Equal(new[] { saved[0].PerformaID, saved[1].PerformaID }, Ids(performas.GetPerformaByLocationID(1)));
        }

        [Fact]
        public void ByLocationAndSchemeTakesEveryLocationWhenNoneIsGivenAndNeedsAScheme()
        {
            Assert.Equal(new[] { saved[0].PerformaID }, Ids(performas.GetPerformaByLocationIDAndSchemeID(1, 10)));
            // A null location is expected to match every location, so scheme 10 yields the
            // performas at locations 1 and 2.
            Assert.Equal(new[] { saved[0].PerformaID, saved[2].PerformaID }, Ids(performas.GetPerformaByLocationIDAndSchemeID(null, 10)));
            // A null scheme combined with a location is expected to throw a plain Exception rather
            // than return a result.
            Assert.Throws<Exception>(() => performas.GetPerformaByLocationIDAndSchemeID(1, null));
        }
    }
}
