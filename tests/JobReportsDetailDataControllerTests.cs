/*
 * Tests fetching report details through an XML list of report IDs built by
 * Global.XMLStringBuilder, with an optional extra condition, and through an enum naming the field
 * to match. The four seeded details get IDs 1 to 4 in insert order.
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
    public class JobReportsDetailDataControllerTests
    {
        private readonly JobReportsDetailDataController details = new JobReportsDetailDataController();

        public JobReportsDetailDataControllerTests()
        {
            Database.Fresh();
            details.InsertMany(new List<JobReportsDetail>
            {
                new JobReportsDetail { JobReportsID = 1, LocationID = 3 },
                new JobReportsDetail { JobReportsID = 2, LocationID = 3 },
                new JobReportsDetail { JobReportsID = 1, LocationID = 4 },
                new JobReportsDetail { JobReportsID = 5, LocationID = 3 }
            });
        }

        [Fact]
        public void ManyByFieldNarrowsByTheExtraParameter()
        {
            string xml = Global.XMLStringBuilder("Reports", "JobReportsID", new List<string> { "1", "2" });

            // Reports 1 and 2 own details 1 and 3 and detail 2 respectively, so IDs 1, 2 and 3
            // come back.
            Assert.Equal(new long[] { 1, 2, 3 }, details.GetManyJobReportsDetailsByField(xml, "JobReportsID").Select(d => d.JobReportsDetailID));
            // The extra condition LocationID=3 drops detail 3, which is at location 4.
            Assert.Equal(new long[] { 1, 2 }, details.GetManyJobReportsDetailsByField(xml, "JobReportsID", "LocationID=3").Select(d => d.JobReportsDetailID));
        }

        [Fact]
        public void ManyByIDsMatchesTheNamedField()
        {
            string xml = Global.XMLStringBuilder("Reports", "JobReportsID", new List<string> { "5" });

            // The enum picks JobReportsID as the field, and report 5 owns only detail 4.
            Assert.Equal(new long[] { 4 }, details.GetManyByIDs(xml, JobReportsDetailGetMany.JobReportsID).Select(d => d.JobReportsDetailID));
            // An empty string instead of an XML list throws a plain Exception, the exact type that
            // Assert.Throws checks.
            Assert.Throws<Exception>(() => details.GetManyByIDs("", JobReportsDetailGetMany.JobReportsID));
        }
    }
}
