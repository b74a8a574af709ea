/*
 * Checks the lookup of a single weight category by location ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class WeightCategoryDataControllerTests
    {
        private readonly WeightCategoryDataController controller = new WeightCategoryDataController();

        public WeightCategoryDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetWeightCategoryByLocationIDReturnsOneOfThatLocation()
        {
            controller.InsertMany(new List<WeightCategory> { new WeightCategory { LocationID = 3 }, new WeightCategory { LocationID = 4 } });

            // Location 4 holds the second category, so the result has ID 2.
            Assert.Equal(2, controller.GetWeightCategoryByLocationID(4).WeightCategoryID);
            // A location with no category gives null rather than throwing.
            Assert.Null(controller.GetWeightCategoryByLocationID(5));
        }
    }
}
