/*
 * Tests that name value set mappings are found only when both the BelongsTo text and the set ID
 * match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class NameValueSetMappingDataControllerTests
    {
        public NameValueSetMappingDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByBelongsToAndSetMatchesBoth()
        {
            var mappings = new NameValueSetMappingDataController();
            mappings.InsertMany(new List<NameValueSetMapping>
            {
                new NameValueSetMapping { BelongsTo = "Job", NameValueSetID = 1 }, new NameValueSetMapping { BelongsTo = "Sample", NameValueSetID = 1 }, new NameValueSetMapping { BelongsTo = "Job", NameValueSetID = 2 }
            });

            // Only row 3 pairs "Job" with set 2; row 1 is "Job" with set 1.
            Assert.Equal(new[] { 3 }, mappings.GetNameValueSetMappingByBelongsToAndByNameValueSetID("Job", 2).Select(m => m.NameValueSetMappingID));
            // A null BelongsTo matches nothing, even though set 1 has two mappings.
            Assert.Empty(mappings.GetNameValueSetMappingByBelongsToAndByNameValueSetID(null, 1));
        }
    }
}
