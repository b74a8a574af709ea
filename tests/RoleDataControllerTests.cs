/*
 * Checks that the role controller's Search narrows roles by ID when slot 0 of an empty search is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class RoleDataControllerTests
    {
        /// <summary>
        /// A new controller comes with each test instance.
        /// </summary>
        private readonly RoleDataController controller = new RoleDataController();

        public RoleDataControllerTests()
        {
            // Resets the database before each test, so the three roles get IDs 1 to 3.
            Database.Fresh();
        }

        [Fact]
        public void SearchFiltersTheId()
        {
            controller.InsertMany(new List<Role> { new Role(), new Role(), new Role() });
            var search = Records.EmptySearch();
            // Only role 2 matches, because the other search slots stay empty.
            search.SearchInts[0] = 2;

            Assert.Equal(new[] { 2 }, controller.Search(search).Select(r => r.RoleID));
        }
    }
}
