/*
 * Checks that deleting elements by performa id removes every element of that performa and leaves
 * the elements of other performas.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PerformaElementDataControllerTests
    {
        public PerformaElementDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void DeleteByPerformaIDRemovesOnlyThatPerformasElements()
        {
            var elements = new PerformaElementDataController();
            var saved = elements.InsertMany(new List<PerformaElement> { new PerformaElement { PerformaID = 1 }, new PerformaElement { PerformaID = 2 }, new PerformaElement { PerformaID = 1 } });

            elements.DeletePerformaElementsByPerformaID(1);

            // Two of the three elements belong to performa 1, so after the delete only the second
            // saved element should remain; an empty search is used to list what is left.
            Assert.Equal(new[] { saved[1].PerformaElementID }, elements.Search(Records.EmptySearch()).Select(e => e.PerformaElementID));
        }
    }
}
