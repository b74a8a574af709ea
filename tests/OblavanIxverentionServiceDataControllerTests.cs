/*
 * Checks that the action-name search on Oblavan ixverention services filters on three things
 * together: a prefix on Action, the sent flag and the ixverented flag. Of four stored records,
 * only one starts with Import, was sent and is ixverented.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class OblavanIxverentionServiceDataControllerTests
    {
        public OblavanIxverentionServiceDataControllerTests()
        {
            // Each test starts from an empty database, so the four records inserted below are the
            // only rows the search can see.
            Database.Fresh();
        }

        [Fact]
        public void SearchByActionNameMatchesTheActionAmongIxverentedCallsOfTheProcessedState()
        {
            var services = new OblavanIxverentionServiceDataController();
            services.InsertMany(new List<OblavanIxverentionService>
            {
                new OblavanIxverentionService { Action = "ImportResults", SentToOblavan = true, IsIxverented = true },
                new OblavanIxverentionService { Action = "ImportSamples", SentToOblavan = false, IsIxverented = true },
                new OblavanIxverentionService { Action = "ImportJobs", SentToOblavan = true, IsIxverented = false },
                new OblavanIxverentionService { Action = "Export", SentToOblavan = true, IsIxverented = true }
            });

            // The true argument selects sent records. ImportSamples drops out because it was not
            // sent, ImportJobs because it is not ixverented, and Export because it does not start
            // with Import.
            var found = services.SearchByActionName("Import", true, (int)WCFSearchParameter.Opcodes.StartsWith);

            Assert.Equal(new[] { "ImportResults" }, found.Select(s => s.Action));
        }
    }
}
