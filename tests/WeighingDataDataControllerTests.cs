/*
 * Checks the weighing lookup by job and an XML list of element symbols, and ReStoreWeight, which
 * acts on the entered weights of the weighings the same pair selects. SaveWeighings gives each
 * test four weighings, each with one detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class WeighingDataDataControllerTests
    {
        private readonly WeighingDataDataController controller = new WeighingDataDataController();

        public WeighingDataDataControllerTests()
        {
            Database.Fresh();
        }

        /// <summary>
        /// Details are handled through their own controller so the test can read what ReStoreWeight
        /// leaves behind.
        /// </summary>
        private readonly WeighingDataDetailDataController details = new WeighingDataDetailDataController();

        private void SaveWeighings()
        {
            // Job 5 has Fe, Cu and Au as weighings 1, 2 and 4, and job 6 has Fe as weighing 3.
            // Detail i below belongs to weighing i.
            controller.InsertMany(new List<WeighingData>
            {
                new WeighingData { JobID = 5, ElementSymbol = "Fe", TargetWeight = "1.0" },
                new WeighingData { JobID = 5, ElementSymbol = "Cu", TargetWeight = "2.0" },
                new WeighingData { JobID = 6, ElementSymbol = "Fe", TargetWeight = "3.0" },
                new WeighingData { JobID = 5, ElementSymbol = "Au", TargetWeight = "4.0" }
            });
            details.InsertMany(new List<WeighingDataDetail>
            {
                new WeighingDataDetail { WeighingDataID = 1, EnteredWeight = "1.01" },
                new WeighingDataDetail { WeighingDataID = 2, EnteredWeight = "2.02" },
                new WeighingDataDetail { WeighingDataID = 3, EnteredWeight = "3.03" },
                new WeighingDataDetail { WeighingDataID = 4, EnteredWeight = "4.04" }
            });
        }

        /// <summary>
        /// Passes the symbols through Global.XMLStringBuilder with Root and ElementSymbol as its
        /// names, which is the form both tested methods receive.
        /// </summary>
        private static string Symbols(params string[] symbols)
        {
            return Global.XMLStringBuilder("Root", "ElementSymbol", symbols.ToList());
        }

        [Fact]
        public void GetWeighingDataByJobIDandXMLReturnsTheJobsListedElements()
        {
            SaveWeighings();

            // Job 5 with Fe and Au gives weighings 1 and 4; weighing 3 is also Fe, but it belongs
            // to job 6.
            Assert.Equal(new[] { 1, 4 }, controller.GetWeighingDataByJobIDandXML(5, Symbols("Fe", "Au")).Select(w => w.WeighingDataID));
        }

        [Fact]
        public void ReStoreWeightClearsTheEnteredWeightsOfTheJobsListedElements()
        {
            SaveWeighings();

            // Job 5 with Fe and Cu selects weighings 1 and 2.
            controller.ReStoreWeight(5, Symbols("Fe", "Cu"));

            // The only weights left among the details are those of weighing 3 (job 6) and weighing
            // 4 (Au, which was not listed).
            Assert.Equal(new[] { "3.03", "4.04" }, details.GetAll().Select(d => d.EnteredWeight));
            // All four weighings remain; only their details are affected.
            Assert.Equal(4, controller.GetAll().Count);
        }
    }
}
