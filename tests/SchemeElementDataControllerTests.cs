/*
 * Seeds three scheme elements before each test and checks two reads: by a comma-separated text of
 * scheme IDs, and by location together with analysis code.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SchemeElementDataControllerTests
    {
        private readonly SchemeElementDataController elements = new SchemeElementDataController();

        public SchemeElementDataControllerTests()
        {
            Database.Fresh();
            elements.InsertMany(new List<SchemeElement>
            {
                new SchemeElement { SchemeID = 1, LocationID = 1, AnalysisCode = "ICP", ElementSymbol = "Fe" },
                new SchemeElement { SchemeID = 2, LocationID = 1, AnalysisCode = "FA", ElementSymbol = "Au" },
                new SchemeElement { SchemeID = 3, LocationID = 2, AnalysisCode = "ICP", ElementSymbol = "Cu" }
            });
        }

        [Fact]
        public void ReadsElementsOfTheGivenSchemes()
        {
            // Expects scheme 1 before scheme 3, with no sorting, so the order of the result is
            // part of the check.
            Assert.Equal(new[] { "Fe", "Cu" }, elements.GetManySchemeElementsBySchemeIDs("1,3").Select(e => e.ElementSymbol));
        }

        [Fact]
        public void MethodCodeIsTheAnalysisCodeAtTheLocation()
        {
            Assert.Equal(new[] { "Fe" }, elements.GetSchemeElementsByMethodCode(1, "ICP").Select(e => e.ElementSymbol));
            // FA exists only at location 1, so asking at location 2 must find nothing.
            Assert.Empty(elements.GetSchemeElementsByMethodCode(2, "FA"));
        }
    }
}
