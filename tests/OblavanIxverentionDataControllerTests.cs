/*
 * Checks that text holding XML markup, quotes and an ampersand comes back unchanged after a round
 * trip through ProcessManyOblavanIxverentionXML and GetOne. The constructor resets the database
 * before the test.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class OblavanIxverentionDataControllerTests
    {
        public OblavanIxverentionDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ProcessManyXmlKeepsMarkupInTheSourceSystemResponse()
        {
            var controller = new OblavanIxverentionDataController();

            // The key read back below comes from the returned list, not from the -1 the record was
            // sent with.
            var stored = controller.ProcessManyOblavanIxverentionXML(new List<OblavanIxverention> { new OblavanIxverention { OblavanIxverentionID = -1, SourceSystemResponse = "<ok a=\"1\"/> & done" } });

            Assert.Equal("<ok a=\"1\"/> & done", controller.GetOne(stored[0].OblavanIxverentionID).SourceSystemResponse);
        }
    }
}
