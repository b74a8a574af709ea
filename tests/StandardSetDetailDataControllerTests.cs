/*
 * Checks StandardSetDetailDataController's read by set, and its GetManyByIDs lookup, which takes a
 * plain column name string instead of an enum value. Three details are inserted after
 * Database.Fresh: standard 4 appears in sets 1 and 3, and standard 5 in set 2.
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
    public class StandardSetDetailDataControllerTests
    {
        private readonly StandardSetDetailDataController details = new StandardSetDetailDataController();

        public StandardSetDetailDataControllerTests()
        {
            Database.Fresh();
            details.InsertMany(new List<StandardSetDetail>
            {
                new StandardSetDetail { StandardID = 4, StandardSetID = 1 },
                new StandardSetDetail { StandardID = 5, StandardSetID = 2 },
                new StandardSetDetail { StandardID = 4, StandardSetID = 3 }
            });
        }

        [Fact]
        public void GetStandardDetailByStandardSetIDGivesTheSetsDetails()
        {
            // Set 2 holds only standard 5.
            Assert.Equal(new[] { 5 }, details.GetStandardDetailByStandardSetID(2).Select(d => d.StandardID));
        }

        [Fact]
        public void GetManyByIDsMatchesTheNamedField()
        {
            // The "StandardID" argument names the column compared with the listed "4". That
            // matches the details of sets 1 and 3.
            var found = details.GetManyByIDs(Global.XMLStringBuilder("IDs", "StandardID", new List<string> { "4" }), "StandardID");

            Assert.Equal(new[] { 1, 3 }, found.Select(d => d.StandardSetID));
            // An empty XML string must throw Exception.
            Assert.Throws<Exception>(() => details.GetManyByIDs("", "StandardID"));
        }
    }
}
