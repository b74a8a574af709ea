/*
 * Checks that process steps are fetched by an XML list of ProcessStepID values and that an empty
 * string is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ProcessStepDataControllerTests
    {
        public ProcessStepDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByXMLStringReturnsTheStepsOfTheListedIdsAndRefusesEmptyText()
        {
            var steps = new ProcessStepDataController();
            steps.InsertMany(new List<ProcessStep> { new ProcessStep(), new ProcessStep(), new ProcessStep() });

            // The three steps get ids 1, 2 and 3 in the empty database, so asking for 1 and 3 must
            // leave out step 2.
            var found = steps.GetManyByXMLString(Global.XMLStringBuilder("ProcessSteps", "ProcessStepID", new List<string> { "1", "3" }));

            Assert.Equal(new[] { 1, 3 }, found.Select(s => s.ProcessStepID).OrderBy(i => i));
            // An empty XML string is expected to throw a plain Exception.
            Assert.Throws<Exception>(() => steps.GetManyByXMLString(""));
        }
    }
}
