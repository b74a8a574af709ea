/*
 * Checks finding a site by location and adding and removing site-to-client mappings through the
 * site controller, reading the stored mappings back with the mapping controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SiteDataControllerTests
    {
        public SiteDataControllerTests()
        {
            Database.Fresh();
        }

        private static string[] Mappings()
        {
            // Renders each mapping as "site client" and sorts the strings, so the asserts compare
            // sets regardless of row order.
            return new SiteToClientDataController().GetAll().Select(m => m.SiteID + " " + m.ClientID).OrderBy(m => m).ToArray();
        }

        [Fact]
        public void GetOneByLocationIDFindsTheSiteOfTheLocation()
        {
            var sites = new SiteDataController();
            var saved = sites.InsertMany(new List<Site> { new Site { LocationID = 1 }, new Site { LocationID = 2 } });

            Assert.Equal(saved[1].SiteID, sites.GetOneByLocationID(2).SiteID);
        }

        [Fact]
        public void MapSiteToClientStoresTheMapping()
        {
            // Site comes first and client second, as the "3 7" expected below shows.
            new SiteDataController().MapSiteToClient(3, 7);

            Assert.Equal(new[] { "3 7" }, Mappings());
        }

        [Fact]
        public void RemoveSiteToClientRemovesOnlyThatPair()
        {
            var sites = new SiteDataController();
            sites.MapSiteToClient(3, 7);
            sites.MapSiteToClient(3, 8);
            sites.MapSiteToClient(4, 7);

            sites.RemoveSiteToClient(3, 7);

            // Pairs sharing only site 3 or only client 7 remain.
            Assert.Equal(new[] { "3 8", "4 7" }, Mappings());
        }
    }
}
