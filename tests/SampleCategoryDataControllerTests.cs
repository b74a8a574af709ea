/*
 * Checks that the sample category controller finds a category by its location or by its name, and
 * returns null for an unknown name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SampleCategoryDataControllerTests
    {
        /// <summary>
        /// Resets the database before each test.
        /// </summary>
        public SampleCategoryDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetSampleCategoryByLocationIDFindsTheCategoryOfTheLocation()
        {
            var categories = new SampleCategoryDataController();
            categories.InsertMany(new List<SampleCategory> { new SampleCategory { SampleCategoryName = "Ore", LocationID = 1 }, new SampleCategory { SampleCategoryName = "Coal", LocationID = 2 } });

            // Location 2 belongs to the second category, "Coal".
            Assert.Equal("Coal", categories.GetSampleCategoryByLocationID(2).SampleCategoryName);
        }

        [Fact]
        public void GetSampleCategoryByNameFindsItOrNull()
        {
            var categories = new SampleCategoryDataController();
            categories.InsertMany(new List<SampleCategory> { new SampleCategory { SampleCategoryName = "Ore", LocationID = 1 }, new SampleCategory { SampleCategoryName = "Coal", LocationID = 2 } });

            Assert.Equal(1, categories.GetSampleCategoryByName("Ore").LocationID);
            // A name that no row has gives null, not an exception.
            Assert.Null(categories.GetSampleCategoryByName("Salt"));
        }
    }
}
