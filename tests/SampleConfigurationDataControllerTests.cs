/*
 * Checks that the sample configuration controller finds the single configuration of a job type and
 * location pair, or returns null when no row has that pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleConfigurationDataControllerTests
    {
        public SampleConfigurationDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByJobTypeIDAndLocationIDFindsTheConfigurationOfThePair()
        {
            var configurations = new SampleConfigurationDataController();
            // The stored rows are kept so the expected ID can be taken from them instead of
            // assumed.
            var saved = configurations.InsertMany(new List<SampleConfiguration>
            {
                new SampleConfiguration { JobTypeID = 1, LocationID = 1 }, new SampleConfiguration { JobTypeID = 1, LocationID = 2 }, new SampleConfiguration { JobTypeID = 2, LocationID = 1 }
            });

            // The pair (1, 2) matches only the second row.
            Assert.Equal(saved[1].SampleConfigurationID, configurations.GetSampleConfigurationByJobTypeIDAndByLocationID(1, 2).SampleConfigurationID);
            // Job type 2 exists only with location 1, so (2, 2) gives null.
            Assert.Null(configurations.GetSampleConfigurationByJobTypeIDAndByLocationID(2, 2));
        }
    }
}
