/*
 * Checks the read methods of StandardCRMCustomDataController against four StandardCRM rows written
 * through StandardCRMDataController. Both filters match on Element and LocationID, and one also
 * matches on StandardID. The test also checks that GetAll on the custom controller throws
 * NotSupportedException.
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
    public class StandardCRMCustomDataControllerTests
    {
        public StandardCRMCustomDataControllerTests()
        {
            Database.Fresh();
            // Keys follow insert order, 1 to 4: row 3 differs from row 1 only by location 8, and
            // row 4 only by element Cu.
            new StandardCRMDataController().InsertMany(new List<StandardCRM>
            {
                new StandardCRM { StandardID = 1, Element = "Fe", LocationID = 7 },
                new StandardCRM { StandardID = 2, Element = "Fe", LocationID = 7 },
                new StandardCRM { StandardID = 1, Element = "Fe", LocationID = 8 },
                new StandardCRM { StandardID = 1, Element = "Cu", LocationID = 7 }
            });
        }

        [Fact]
        public void GetStandardCRMByElementKeepsTheLocation()
        {
            var found = new StandardCRMCustomDataController().GetStandardCRMByElement("Fe", 7);

            // Rows 1 and 2 are Fe at location 7. Row 3 is left out by its location and row 4 by
            // its element.
            Assert.Equal(new[] { 1, 2 }, found.Select(c => c.StandardCRMID));
        }

        [Fact]
        public void GetStandardCRMStandardIdFiltersStandardElementAndLocation()
        {
            var found = new StandardCRMCustomDataController().GetStandardCRMStandardId(1, "Fe", 7);

            // Adding StandardID 1 to Fe and 7 drops row 2, leaving row 1.
            Assert.Equal(new[] { 1 }, found.Select(c => c.StandardCRMID));
            Assert.Throws<NotSupportedException>(() => new StandardCRMCustomDataController().GetAll());
        }
    }
}
