/*
 * Checks that preforma detail scheme elements are read for a comma-separated list of preformed
 * header ids.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PreformaDetailSchemeElementDataControllerTests
    {
        public PreformaDetailSchemeElementDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ReadsTheElementsOfTheGivenPreformedHeaders()
        {
            var details = new PreformaDetailSchemeElementDataController();
            details.InsertMany(new List<PreformaDetailSchemeElement>
            {
                new PreformaDetailSchemeElement { PreformedheaderID = 1, ElementSymbol = "Fe" },
                new PreformaDetailSchemeElement { PreformedheaderID = 2, ElementSymbol = "Cu" },
                new PreformaDetailSchemeElement { PreformedheaderID = 3, ElementSymbol = "Au" }
            });

            // Fe then Au is compared without sorting, so the results are expected in header order
            // 1 then 3, which is also their insert order.
            Assert.Equal(new[] { "Fe", "Au" }, details.GetPreformaDetailSchemeElementsByPreformedHeaderIDs("1,3").Select(d => d.ElementSymbol));
            // An empty id list is expected to give an empty result rather than throw.
            Assert.Empty(details.GetPreformaDetailSchemeElementsByPreformedHeaderIDs(""));
        }
    }
}
