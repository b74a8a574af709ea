/*
 * Checks the enum-driven XML lookup of limit types by SpecID: two of three rows belong to spec 1
 * and both must be found, while empty text must raise a plain Exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecLimitTypeDataControllerTests
    {
        private readonly SpecLimitTypeDataController specLimitTypes = new SpecLimitTypeDataController();

        public SpecLimitTypeDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            var saved = specLimitTypes.InsertMany(new List<SpecLimitType> { new SpecLimitType { SpecID = 1 }, new SpecLimitType { SpecID = 2 }, new SpecLimitType { SpecID = 1 } });

            var found = specLimitTypes.GetManyByIDs(Global.XMLStringBuilder("IDs", "SpecID", new List<string> { "1" }), SpecLimitTypeGetMany.SpecID);

            // Compares the sorted keys from InsertMany with those found; the row for spec 2 must
            // not appear.
            Assert.Equal(new[] { saved[0].SpecLimitTypeID, saved[2].SpecLimitTypeID }, found.Select(r => r.SpecLimitTypeID).OrderBy(id => id));
            Assert.Throws<Exception>(() => specLimitTypes.GetManyByIDs("", SpecLimitTypeGetMany.SpecID));
        }
    }
}
