/*
 * Tests that GetElementByDigestCode returns every element with the given code in key order, and an
 * empty list rather than null for an unknown code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ElementDataControllerTests
    {
        private readonly ElementDataController controller = new ElementDataController();

        public ElementDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetElementByDigestCodeReturnsTheElementsOfThatCode()
        {
            // Keys 1, 2 and 3 follow insert order, so code D1 is on keys 1 and 3.
            controller.InsertMany(new List<Element> { new Element { DigestCode = "D1" }, new Element { DigestCode = "D2" }, new Element { DigestCode = "D1" } });

            Assert.Equal(new[] { 1, 3 }, controller.GetElementByDigestCode("D1").Select(e => e.ElementID));
            Assert.Empty(controller.GetElementByDigestCode("D9"));
        }
    }
}
