/*
 * Checks that instrument configurations can be fetched from a comma-separated ID string, and that
 * an empty string yields nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class InstrumentConfigurationDataControllerTests
    {
        private readonly InstrumentConfigurationDataController controller = new InstrumentConfigurationDataController();

        public InstrumentConfigurationDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIdStringReturnsThoseConfigurationsAndNothingForEmpty()
        {
            controller.InsertMany(new List<InstrumentConfiguration> { new InstrumentConfiguration(), new InstrumentConfiguration(), new InstrumentConfiguration() });

            // From IDs 1 to 3, the string "1,3" must return exactly the first and third
            // configurations. An empty string must give an empty result rather than fail.
            Assert.Equal(new[] { 1, 3 }, controller.GetMany("1,3").Select(c => c.InstrumentConfigurationID));
            Assert.Empty(controller.GetMany(""));
        }
    }
}
