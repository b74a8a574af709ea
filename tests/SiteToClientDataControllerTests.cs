/*
 * Checks the lookup of a site-to-client mapping by client and site together, and that a pair with
 * no mapping yields null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SiteToClientDataControllerTests
    {
        public SiteToClientDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetByClientIDAndSiteIDFindsTheMappingOfThePair()
        {
            var mappings = new SiteToClientDataController();
            var saved = mappings.InsertMany(new List<SiteToClient> { new SiteToClient { SiteID = 3, ClientID = 7 }, new SiteToClient { SiteID = 4, ClientID = 7 } });

            // Arguments go client first, then site: (7, 4) is site 4 with client 7.
            Assert.Equal(saved[1].SiteToClientID, mappings.GetSiteToClientByClientIDAndBySiteID(7, 4).SiteToClientID);
            Assert.Null(mappings.GetSiteToClientByClientIDAndBySiteID(8, 4));
        }
    }
}
