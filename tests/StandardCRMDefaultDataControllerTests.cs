/*
 * Checks StandardCRMDefaultDataController's filter on comma-separated element and standard lists,
 * and its GetManyByIDs lookup by the StandardID column. It also checks that a null XML argument
 * throws a plain Exception. Rows are keyed 1 to 3 in insert order after Database.Fresh.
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
    public class StandardCRMDefaultDataControllerTests
    {
        private readonly StandardCRMDefaultDataController defaults = new StandardCRMDefaultDataController();

        public StandardCRMDefaultDataControllerTests()
        {
            Database.Fresh();
            defaults.InsertMany(new List<StandardCRMDefault>
            {
                new StandardCRMDefault { StandardID = 1, Element = "Fe" },
                new StandardCRMDefault { StandardID = 2, Element = "Fe" },
                new StandardCRMDefault { StandardID = 1, Element = "Cu" }
            });
        }

        [Fact]
        public void StandardCRMDefaultByElementbyStandardIDFiltersBothLists()
        {
            // Standard 1 has rows for Fe (key 1) and Cu (key 3). Row 2, standard 2, falls outside
            // the standard list.
            Assert.Equal(new[] { 1, 3 }, defaults.StandardCRMDefaultByElementbyStandardID("Fe,Cu", "1").Select(d => d.StandardCRMDefaultID));
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            // StandardCRMDefaultGetMany.StandardID makes the listed "2" match the StandardID
            // column, giving the single row keyed 2.
            var found = defaults.GetManyByIDs(Global.XMLStringBuilder("IDs", "StandardID", new List<string> { "2" }), StandardCRMDefaultGetMany.StandardID);

            Assert.Equal(new[] { 2 }, found.Select(d => d.StandardCRMDefaultID));
            // A null argument, not only an empty one, must raise Exception.
            Assert.Throws<Exception>(() => defaults.GetManyByIDs(null, StandardCRMDefaultGetMany.StandardID));
        }
    }
}
