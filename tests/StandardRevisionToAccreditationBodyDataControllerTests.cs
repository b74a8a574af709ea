/*
 * Checks that
 * StandardRevisionToAccreditationBodyDataController.DeleteBySchemeToStandardRevisionIDAndDivision
 * removes only the rows matching both the revision ID and the division. A null division removes
 * only rows with no division; it does not act as a wildcard.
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
    public class StandardRevisionToAccreditationBodyDataControllerTests
    {
        [Fact]
        public void DeleteBySchemeToStandardRevisionIDAndDivisionRemovesOnlyThatPair()
        {
            Database.Fresh();
            var links = new StandardRevisionToAccreditationBodyDataController();
            // Keys 1 to 4 in insert order. Row 4 has revision 1 and no DivisionID.
            links.InsertMany(new List<StandardRevisionToAccreditationBody>
            {
                new StandardRevisionToAccreditationBody { SchemeToStandardRevisionID = 1, DivisionID = 5 },
                new StandardRevisionToAccreditationBody { SchemeToStandardRevisionID = 1, DivisionID = 6 },
                new StandardRevisionToAccreditationBody { SchemeToStandardRevisionID = 2, DivisionID = 5 },
                new StandardRevisionToAccreditationBody { SchemeToStandardRevisionID = 1 }
            });

            // This call removes row 1 only. Row 2 shares the revision and row 3 shares the
            // division.
            links.DeleteBySchemeToStandardRevisionIDAndDivision(1, 5);
            // Null removes row 4 but leaves row 2, which has revision 1 with division 6, so the
            // survivors are 2 and 3.
            links.DeleteBySchemeToStandardRevisionIDAndDivision(1, null);

            Assert.Equal(new[] { 2, 3 }, links.GetAll().Select(l => l.StandardRevisionToAccreditationBodyID));
        }
    }
}
