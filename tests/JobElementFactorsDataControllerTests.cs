/*
 * Checks that factors inserted through the XML batch call read back by job with their values
 * intact, and shows how unset columns come back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobElementFactorsDataControllerTests
    {
        public JobElementFactorsDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void InsertXmlStoresTheFactorsAndGetByJobIDFindsThem()
        {
            var factors = new JobElementFactorsDataController();
            // Au carries every value that is checked. Fe carries none, which shows what defaults
            // the XML path stores.
            factors.InsertJobElementFactorsXML(new List<JobElementFactors>
            {
                new JobElementFactors { JobID = 1, ElementSymbol = "Au", FactorA = 1.5m, ApplyCorrection = true, CreatedOn = new DateTime(2024, 3, 1, 14, 5, 0) },
                new JobElementFactors { JobID = 2, ElementSymbol = "Cu" },
                new JobElementFactors { JobID = 1, ElementSymbol = "Fe" }
            });

            var stored = factors.GetJobElementFactorsJobID(1);

            // Cu belongs to job 2 and is excluded; the two job 1 rows come back in insert order.
            Assert.Equal(new[] { "Au", "Fe" }, stored.Select(f => f.ElementSymbol));
            Assert.Equal(1.5m, stored[0].FactorA);
            Assert.True(stored[0].ApplyCorrection);
            // The created time comes back to the minute, so the XML path does not drop the time
            // part.
            Assert.Equal(new DateTime(2024, 3, 1, 14, 5, 0), stored[0].CreatedOn);
            // An unset Flags value is stored as 0, while the unset FactorA at 262 stays null.
            Assert.Equal(0, stored[1].Flags);
            Assert.Null(stored[1].FactorA);
        }
    }
}
