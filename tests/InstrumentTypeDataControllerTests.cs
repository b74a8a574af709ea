/*
 * Checks that instrument types are read by location on a database reset before each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class InstrumentTypeDataControllerTests
    {
        private readonly InstrumentTypeDataController controller = new InstrumentTypeDataController();

        public InstrumentTypeDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetInstrumentTypeByLocationIDReturnsThatLocationsTypes()
        {
            controller.InsertMany(new List<InstrumentType> { new InstrumentType { LocationID = 3 }, new InstrumentType { LocationID = 4 }, new InstrumentType { LocationID = 3 } });

            // Types 1 and 3 are at location 3, and type 2 is at location 4. The result keeps ID
            // order.
            Assert.Equal(new[] { 1, 3 }, controller.GetInstrumentTypeByLocationID(3).Select(t => t.InstrumentTypeID));
        }
    }
}
