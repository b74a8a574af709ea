/*
 * Tests that details are listed by their normalise set ID. The expected IDs are taken from the
 * saved rows rather than assumed.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class NormaliseSetDetailDataControllerTests
    {
        public NormaliseSetDetailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetByNormaliseSetIDReturnsTheDetailsOfTheSet()
        {
            var details = new NormaliseSetDetailDataController();
            // InsertMany returns the saved rows carrying their assigned IDs.
            var saved = details.InsertMany(new List<NormaliseSetDetail>
            {
                new NormaliseSetDetail { NormaliseSetID = 4 }, new NormaliseSetDetail { NormaliseSetID = 5 }, new NormaliseSetDetail { NormaliseSetID = 4 }
            });

            // The result is sorted because the lookup's order is not relied on.
            Assert.Equal(new[] { saved[0].NormaliseSetDetailID, saved[2].NormaliseSetDetailID },
                details.GetNormaliseSetDetailByNormaliseSetID(4).Select(d => d.NormaliseSetDetailID).OrderBy(i => i));
        }
    }
}
