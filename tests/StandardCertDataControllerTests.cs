/*
 * Checks StandardCertDataController's lookup by standard and certificate number, and its
 * GetManyByIDs lookup on StandardID. The constructor inserts three certificates after
 * Database.Fresh; they take keys 1 to 3.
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
    public class StandardCertDataControllerTests
    {
        private readonly StandardCertDataController certs = new StandardCertDataController();

        public StandardCertDataControllerTests()
        {
            Database.Fresh();
            certs.InsertMany(new List<StandardCert>
            {
                new StandardCert { StandardID = 1, StandardCertNo = "A" },
                new StandardCert { StandardID = 2, StandardCertNo = "A" },
                new StandardCert { StandardID = 1, StandardCertNo = "B" }
            });
        }

        [Fact]
        public void GetStandardCertByStandardIDAndCertNoMatchesBoth()
        {
            // Only the third certificate has both StandardID 1 and number "B".
            Assert.Equal(3, certs.GetStandardCertByStandardIDAndCertNo(1, "B").StandardCertID);
            // Standard 2 has only certificate "A", so the pair gives null. Both values must match.
            Assert.Null(certs.GetStandardCertByStandardIDAndCertNo(2, "B"));
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            var found = certs.GetManyByIDs(Global.XMLStringBuilder("IDs", "StandardID", new List<string> { "1" }), StandardCertGetMany.StandardID);

            // Certificates 1 and 3 belong to standard 1 and come back in key order.
            Assert.Equal(new[] { 1, 3 }, found.Select(c => c.StandardCertID));
            Assert.Throws<Exception>(() => certs.GetManyByIDs("", StandardCertGetMany.StandardID));
        }
    }
}
