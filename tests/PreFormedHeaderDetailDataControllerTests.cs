/*
 * Tests the lookups of preformed header details by one header id and by a comma-separated list of
 * header ids. The three details, with products a, b and c, belong to headers 1, 2 and 3.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PreFormedHeaderDetailDataControllerTests
    {
        private readonly PreFormedHeaderDetailDataController details = new PreFormedHeaderDetailDataController();

        public PreFormedHeaderDetailDataControllerTests()
        {
            Database.Fresh();
            details.InsertMany(new List<PreFormedHeaderDetail>
            {
                new PreFormedHeaderDetail { PreFormedHeaderID = 1, Product = "a" },
                new PreFormedHeaderDetail { PreFormedHeaderID = 2, Product = "b" },
                new PreFormedHeaderDetail { PreFormedHeaderID = 3, Product = "c" }
            });
        }

        [Fact]
        public void GetManyByPreformedHeaderIDReturnsThatHeadersDetails()
        {
            Assert.Equal(new[] { "b" }, details.GetManyByPreformedHeaderID(2).Select(d => d.Product));
        }

        [Fact]
        public void GetManyByPreformedHeaderIDsTakesACommaSeparatedList()
        {
            // The string 1,3 is expected to match headers 1 and 3. The products are sorted because
            // the order of the results is not asserted.
            Assert.Equal(new[] { "a", "c" }, details.GetManyByPreformedHeaderIDs("1,3").Select(d => d.Product).OrderBy(p => p));
        }
    }
}
