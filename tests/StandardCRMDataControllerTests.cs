/*
 * Checks three filters of StandardCRMDataController that take comma-separated lists of digests,
 * standard IDs and locations. Each filter returns only rows that fit every list it is given. The
 * constructor inserts four rows, keyed 1 to 4 in insert order, after Database.Fresh.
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
    public class StandardCRMDataControllerTests
    {
        private readonly StandardCRMDataController crms = new StandardCRMDataController();

        public StandardCRMDataControllerTests()
        {
            Database.Fresh();
            crms.InsertMany(new List<StandardCRM>
            {
                new StandardCRM { StandardID = 1, Element = "Fe", DigestCode = "D1", LocationID = 7 },
                new StandardCRM { StandardID = 2, Element = "Cu", DigestCode = "D1", LocationID = 7 },
                new StandardCRM { StandardID = 1, Element = "Fe", DigestCode = "D2", LocationID = 8 },
                new StandardCRM { StandardID = 3, Element = "Fe", DigestCode = "D1", LocationID = 7 }
            });
        }

        [Fact]
        public void GetStandardCRMByElementbyDigestByStandardIDNeedsEveryList()
        {
            // Row 1 is the only Fe row with a listed digest, a listed standard and location 7. Row
            // 3 fails on location 8 and row 4 on standard 3. An empty element string gives no rows
            // at all.
            Assert.Equal(new[] { 1 }, crms.GetStandardCRMByElementbyDigestByStandardID("Fe", "D1,D2", "1,2", "7").Select(c => c.StandardCRMID));
            Assert.Empty(crms.GetStandardCRMByElementbyDigestByStandardID("", "D1", "1", "7"));
        }

        [Fact]
        public void GetStandardCRMByDigestByStandardIDFiltersDigestStandardAndLocation()
        {
            // The standard list "1, 2" has a space after the comma, and standard 2 still matches.
            // Rows 1 and 2 are D1 with standards 1 and 2; row 4 has standard 3.
            Assert.Equal(new[] { 1, 2 }, crms.GetStandardCRMByDigestByStandardID("D1", "1, 2", "7,8").Select(c => c.StandardCRMID));
        }

        [Fact]
        public void GetStandardCRMByManyDigestFiltersDigestAndLocation()
        {
            // D3 matches nothing, so only row 3 is found, with digest D2 at location 8.
            Assert.Equal(new[] { 3 }, crms.GetStandardCRMByManyDigest("D2,D3", "8").Select(c => c.StandardCRMID));
        }
    }
}
