/*
 * Checks that GetManyByIDs matches on the field chosen by its enum argument and refuses an empty
 * ID string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SubContractSampleDetailDataControllerTests
    {
        private readonly SubContractSampleDetailDataController subContractSampleDetails = new SubContractSampleDetailDataController();

        public SubContractSampleDetailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByIDsMatchesTheChosenField()
        {
            var saved = subContractSampleDetails.InsertMany(new List<SubContractSampleDetail> { new SubContractSampleDetail { SubContractID = 1 }, new SubContractSampleDetail { SubContractID = 2 }, new SubContractSampleDetail { SubContractID = 1 } });

            // The XML list holds subcontract ID 1, which the first and third saved details share.
            var found = subContractSampleDetails.GetManyByIDs(Global.XMLStringBuilder("IDs", "SubContractID", new List<string> { "1" }), SubContractSampleDetailGetMany.SubContractID);

            // Sorting the found IDs keeps the check independent of the order the lookup returns
            // them in.
            Assert.Equal(new[] { saved[0].SubContractSampleDetailID, saved[2].SubContractSampleDetailID }, found.Select(r => r.SubContractSampleDetailID).OrderBy(id => id));
            // Assert.Throws requires exactly Exception, not a subclass, so an empty string must
            // raise the base type.
            Assert.Throws<Exception>(() => subContractSampleDetails.GetManyByIDs("", SubContractSampleDetailGetMany.SubContractID));
        }
    }
}
