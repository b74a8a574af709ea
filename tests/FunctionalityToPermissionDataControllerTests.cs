/*
 * Checks that the functionality-to-permission controller returns only the links of one function.
 * The constructor resets the database before each test, and the expected IDs rely on that reset so
 * that generated keys count from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class FunctionalityToPermissionDataControllerTests
    {
        private readonly FunctionalityToPermissionDataController controller = new FunctionalityToPermissionDataController();

        public FunctionalityToPermissionDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByFunctionalityIDReturnsTheLinksOfThatFunction()
        {
            controller.InsertMany(new List<FunctionalityToPermission>
            {
                new FunctionalityToPermission { FunctionID = 4 },
                new FunctionalityToPermission { FunctionID = 5 },
                new FunctionalityToPermission { FunctionID = 4 }
            });

            // The three links get IDs 1, 2 and 3 in insertion order. Only the first and third
            // carry FunctionID 4, so the query must return 1 and 3, in that order.
            Assert.Equal(new[] { 1, 3 }, controller.GetManyByFunctionalityID(4).Select(l => l.FunctionalityToPermissionID));
        }
    }
}
