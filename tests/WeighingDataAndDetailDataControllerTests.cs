/*
 * Checks the combined read of weighings and their details by job, which pairs each weighing of the
 * job with each of its details. Also checks that the combined type cannot be inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class WeighingDataAndDetailDataControllerTests
    {
        private readonly WeighingDataAndDetailDataController controller = new WeighingDataAndDetailDataController();

        public WeighingDataAndDetailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetByJobIDJoinsEachWeighingWithItsDetails()
        {
            // Job 5 owns weighings 1 (Fe) and 3 (Au), and job 6 owns weighing 2 (Cu).
            new WeighingDataDataController().InsertMany(new List<WeighingData>
            {
                new WeighingData { JobID = 5, ElementSymbol = "Fe" },
                new WeighingData { JobID = 6, ElementSymbol = "Cu" },
                new WeighingData { JobID = 5, ElementSymbol = "Au" }
            });
            // Details 1 and 3 belong to weighing 1 and detail 2 to weighing 2, so weighing 3 has
            // no detail.
            new WeighingDataDetailDataController().InsertMany(new List<WeighingDataDetail>
            {
                new WeighingDataDetail { WeighingDataID = 1, EnteredWeight = "1.1" },
                new WeighingDataDetail { WeighingDataID = 2, EnteredWeight = "2.2" },
                new WeighingDataDetail { WeighingDataID = 1, EnteredWeight = "1.2" }
            });

            var rows = controller.GetWeighingDataAndDetailByJobID(5);

            // Fe appears once per detail, and Au appears even though it has no detail, with no
            // weight. Cu of job 6 is absent.
            Assert.Equal(new[] { "Fe 1.1", "Fe 1.2", "Au " }, rows.Select(r => r.ElementSymbol + " " + r.EnteredWeight));
            // Inserting the combined record must throw NotSupportedException.
            Assert.Throws<NotSupportedException>(() => controller.InsertOne(new WeighingDataAndDetail()));
        }
    }
}
