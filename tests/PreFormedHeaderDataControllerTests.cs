/*
 * Tests the three preformed header searches against three headers whose dates are set relative to
 * now before each test. A helper fills the slots each search reads: the header-only and only-due
 * flags in SearchObjects, the fuel supplier in SearchInts[0], and day limits to the operation and
 * end dates in SearchInts[7] and SearchInts[8]. Expectations use the sorted ids of the saved
 * records.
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
    public class PreFormedHeaderDataControllerTests
    {
        private readonly PreFormedHeaderDataController headers = new PreFormedHeaderDataController();
        private readonly List<PreFormedHeader> saved;

        public PreFormedHeaderDataControllerTests()
        {
            Database.Fresh();
            // Dates are offsets from now. Header 1 operates in 2 days and ends in 20, header 2
            // operates in 10 days with no end date, and header 3 operates in 1 day.
            saved = headers.InsertMany(new List<PreFormedHeader>
            {
                new PreFormedHeader { FuelSupplierID = 1, PortAgentID = 5, HeaderOnly = true, OperationDate = DateTime.Now.AddDays(2), EndDate = DateTime.Now.AddDays(20) },
                new PreFormedHeader { FuelSupplierID = 1, PortAgentID = 6, HeaderOnly = false, OperationDate = DateTime.Now.AddDays(10) },
                new PreFormedHeader { FuelSupplierID = 2, PortAgentID = 5, HeaderOnly = true, OperationDate = DateTime.Now.AddDays(1) }
            });
        }

        private static WCFSearchParameter Parameter(bool? headerOnly, bool onlyDue, int? fuelSupplierID, int? daysTilOperation, int? daysTilEnd)
        {
            var search = Records.EmptySearch();
            search.SearchObjects[0] = headerOnly;
            search.SearchObjects[1] = onlyDue;
            search.SearchInts[0] = fuelSupplierID;
            search.SearchInts[7] = daysTilOperation;
            search.SearchInts[8] = daysTilEnd;
            return search;
        }

        private int[] Ids(IEnumerable<PreFormedHeader> found)
        {
            return found.Select(h => h.PreFormedHeaderID).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void GetMatchingPreformedHeaderMatchesTheGivenPartiesOnly()
        {
            var search = Parameter(null, false, 1, null, null);
            Assert.Equal(new[] { saved[0].PreFormedHeaderID, saved[1].PreFormedHeaderID }, Ids(headers.GetMatchingPreformedHeader(search)));

            search.SearchObjects[0] = true;
            // SearchInts[3] carries the port agent. With header-only set to true and agent 5, only
            // the first header of supplier 1 still matches.
            search.SearchInts[3] = 5;
            Assert.Equal(new[] { saved[0].PreFormedHeaderID }, Ids(headers.GetMatchingPreformedHeader(search)));
        }

        [Fact]
        public void GetMatchingPreformedHeaderForVerifuelKeepsOnlyDueHeadersWhenAsked()
        {
            // With only-due off, both headers of supplier 1 come back, whatever their dates.
            Assert.Equal(2, headers.GetMatchingPreformedHeaderForVerifuel(Parameter(null, false, 1, null, null)).Count);
            // Only-due with a 5-day limit keeps header 1, which operates in 2 days, and drops
            // header 2, which operates in 10.
            Assert.Equal(new[] { saved[0].PreFormedHeaderID }, Ids(headers.GetMatchingPreformedHeaderForVerifuel(Parameter(null, true, 1, 5, null))));
            // Only-due with no day limit given is expected to match nothing.
            Assert.Empty(headers.GetMatchingPreformedHeaderForVerifuel(Parameter(null, true, 1, null, null)));
        }

        [Fact]
        public void GetMatchingPreformedHeaderForMMTBoundsTheEndDateByDaysTilEnd()
        {
            // Header 1 ends in 20 days, so a 30-day end limit keeps it and a 10-day limit leaves
            // none. Header 3 is also header-only and due within 5 days, but it has no end date and
            // is not expected in either result.
            Assert.Equal(new[] { saved[0].PreFormedHeaderID }, Ids(headers.GetMatchingPreformedHeaderForMMT(Parameter(true, true, null, 5, 30))));
            Assert.Empty(headers.GetMatchingPreformedHeaderForMMT(Parameter(true, true, null, 5, 10)));
        }
    }
}
