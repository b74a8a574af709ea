/*
 * Checks that searching ports by name, with the name placed in SearchStrings[0], returns the one
 * port of that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PortDataControllerTests
    {
        private readonly PortDataController ports = new PortDataController();

        public PortDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchByNameFindsThePort()
        {
            ports.InsertMany(new[] { "Rotterdam", "Antwerp", "Hamburg" }.Select(name => new Port { PortName = name }).ToList());
            var search = Records.EmptySearch();

            search.SearchStrings[0] = "Antwerp";
            // Antwerp is the second of three ports inserted into an empty database, so its
            // expected id is 2.
            Assert.Equal(new[] { 2 }, ports.Search(search).Select(p => p.PortID));
        }
    }
}
