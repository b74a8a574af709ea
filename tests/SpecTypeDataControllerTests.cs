/*
 * Checks SpecTypeDataController's key lookup and its search. The search test shows that a status
 * filter set on the search object does not narrow the result.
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
    public class SpecTypeDataControllerTests
    {
        private readonly SpecTypeDataController types = new SpecTypeDataController();

        public SpecTypeDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetSpecTypesBySpecTypesIDGetsByKey()
        {
            // The two inserted types are expected to get keys 1 and 2.
            types.InsertMany(new List<SpecType> { new SpecType(), new SpecType() });

            // Key 3 does not exist after two inserts, so the lookup gives null rather than
            // throwing.
            Assert.Equal(2, types.GetSpecTypesBySpecTypesID(2).SpecTypeID);
            Assert.Null(types.GetSpecTypesBySpecTypesID(3));
        }

        [Fact]
        public void SpecTypeSearchValuesNameNoColumnSoAllAreReturned()
        {
            types.InsertMany(new List<SpecType> { new SpecType(), new SpecType() });
            var search = Records.EmptySearch();
            // SearchInts[0] = 5 with SearchStrings[0] = "Open" is set, yet both types are still
            // expected back, ordered 1 then 2.
            search.SearchInts[0] = 5;
            search.SearchStrings[0] = "Open";

            Assert.Equal(new[] { 1, 2 }, types.SpecTypeSearch(search).Select(t => t.SpecTypeID));
        }
    }
}
