/*
 * Checks that instrument runs are matched against an XML list of column values, optionally
 * narrowed by an extra condition string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class InstrumentRunDataControllerTests
    {
        private readonly InstrumentRunDataController controller = new InstrumentRunDataController();

        public InstrumentRunDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyInstrumentRunsByFieldMatchesTheValuesAndTheExtraFilter()
        {
            controller.InsertMany(new List<InstrumentRun> { new InstrumentRun(), new InstrumentRun(), new InstrumentRun() });
            // The XML list holds the IDs "1" and "2", so run 3 is outside it from the start.
            string ids = Global.XMLStringBuilder("Root", "InstrumentRunID", new List<string> { "1", "2" });

            Assert.Equal(new[] { 1, 2 }, controller.GetManyInstrumentRunsByField(ids, "InstrumentRunID").Select(r => r.InstrumentRunID));
            // The extra condition "InstrumentRunID=2" is applied on top of the XML match, which
            // leaves only run 2.
            Assert.Equal(new[] { 2 }, controller.GetManyInstrumentRunsByField(ids, "InstrumentRunID", "InstrumentRunID=2").Select(r => r.InstrumentRunID));
        }
    }
}
