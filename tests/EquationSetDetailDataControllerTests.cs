/*
 * Tests mapping equations to sets and removing a mapping, which must name both the detail id and
 * the set id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class EquationSetDetailDataControllerTests
    {
        private readonly EquationSetDetailDataController controller = new EquationSetDetailDataController();

        public EquationSetDetailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void MapAddsTheDetailAndRemoveNeedsBothIds()
        {
            controller.MapEquationToEquationSet(5, 1, "a+b");
            controller.MapEquationToEquationSet(6, 2, "a*b");

            // Detail 5 with set 2 matches no row, because detail 5 is in set 1, so nothing is
            // removed. Only detail 5 with set 1 removes it, leaving detail 6.
            controller.RemoveEquationToEquationSet(5, 2);
            Assert.Equal(2, controller.GetAll().Count);

            controller.RemoveEquationToEquationSet(5, 1);
            Assert.Equal("6 2 a*b", controller.GetAll().Select(d => d.EquationSetDetailID + " " + d.EquationSetID + " " + d.Equation).Single());
        }
    }
}
