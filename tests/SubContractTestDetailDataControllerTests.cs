/*
 * Checks that GetManyByIDs selects test details by the field its enum argument names, and throws
 * when the ID string is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SubContractTestDetailDataControllerTests
    {
        private readonly SubContractTestDetailDataController subContractTestDetails = new SubContractTestDetailDataController();

        public SubContractTestDetailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            var saved = subContractTestDetails.InsertMany(new List<SubContractTestDetail> { new SubContractTestDetail { SubContractSampleDetailID = 1 }, new SubContractTestDetail { SubContractSampleDetailID = 2 }, new SubContractTestDetail { SubContractSampleDetailID = 1 } });

            // Sample detail ID 1 is held by the first and third saved test details, so those two
            // must come back and the second must not.
            var found = subContractTestDetails.GetManyByIDs(Global.XMLStringBuilder("IDs", "SubContractSampleDetailID", new List<string> { "1" }), SubContractTestDetailGetMany.SubContractSampleDetailID);

            // The saved IDs are compared after sorting, because this test does not check the order
            // of the lookup's results.
            Assert.Equal(new[] { saved[0].SubContractTestDetailID, saved[2].SubContractTestDetailID }, found.Select(r => r.SubContractTestDetailID).OrderBy(id => id));
            // An empty string must throw the base Exception type exactly, because Assert.Throws
            // does not accept derived types.
            Assert.Throws<Exception>(() => subContractTestDetails.GetManyByIDs("", SubContractTestDetailGetMany.SubContractSampleDetailID));
        }
    }
}
