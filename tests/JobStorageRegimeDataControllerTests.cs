/*
 * Checks the XML batch insert of storage regimes, which returns the stored rows with their new
 * IDs. It also checks reading regimes by an XML ID list matched against a named field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobStorageRegimeDataControllerTests
    {
        private readonly JobStorageRegimeDataController regimes = new JobStorageRegimeDataController();

        public JobStorageRegimeDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void InsertManyXmlReturnsTheStoredRegimes()
        {
            // The "<" in the comment has to survive the XML round trip.
            var stored = regimes.InsertManyJobStorageRegimeXML(new List<JobStorageRegime>
            {
                new JobStorageRegime { JobID = 1, ClientStorageConfigurationID = 2, SampleID = 10, Comments = "a<b" },
                new JobStorageRegime { JobID = 2, ClientStorageConfigurationID = 2, SampleID = 11, StorageActionID = 4 }
            });

            // The new IDs 1 and 2 come back in the order of the input list.
            Assert.Equal(new[] { 1, 2 }, stored.Select(r => r.JobStorageRegimeID));
            Assert.Equal("a<b", regimes.GetOne(1).Comments);
            Assert.Equal(4, regimes.GetOne(2).StorageActionID);
        }

        [Fact]
        public void ManyByIDsMatchesTheNamedField()
        {
            regimes.InsertMany(new List<JobStorageRegime> { new JobStorageRegime { JobID = 1 }, new JobStorageRegime { JobID = 2 }, new JobStorageRegime { JobID = 1 } });
            string xml = Global.XMLStringBuilder("Jobs", "JobID", new List<string> { "1" });

            // Rows 1 and 3 have JobID 1. The field name "JobID" picks the column that the XML
            // values are matched against.
            Assert.Equal(new[] { 1, 3 }, regimes.GetManyByIDs(xml, "JobID").Select(r => r.JobStorageRegimeID));
            // An empty XML string throws a plain Exception.
            Assert.Throws<Exception>(() => regimes.GetManyByIDs("", "JobID"));
        }
    }
}
