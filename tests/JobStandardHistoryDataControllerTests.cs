/*
 * Covers two paths for job-standard history: the batch insert through XML, and the read by a list
 * of standard CRM IDs with sorting and paging. The inserted values check that XML special
 * characters, dates and unset numbers all come back as they were stored.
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
    public class JobStandardHistoryDataControllerTests
    {
        private readonly JobStandardHistoryDataController history = new JobStandardHistoryDataController();

        public JobStandardHistoryDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void InsertManyXmlStoresEveryRecord()
        {
            // "J&1" contains an ampersand, which has to survive the XML round trip unchanged.
            history.InsertManyXML(new List<JobStandardHistory>
            {
                new JobStandardHistory { StandardCRMID = 1, JobName = "J&1", ReportedResultUnitID = 3, CreatedOn = new DateTime(2021, 3, 5) },
                new JobStandardHistory { StandardCRMID = 2, JobName = "J2" }
            });

            var stored = history.GetAll();
            Assert.Equal(new[] { "J&1", "J2" }, stored.Select(h => h.JobName));
            Assert.Equal(3, stored[0].ReportedResultUnitID);
            Assert.Equal(new DateTime(2021, 3, 5), stored[0].CreatedOn);
            // ResultID is never set on the second record and reads back as 0.
            Assert.Equal(0, stored[1].ResultID);
        }

        [Fact]
        public void ByStandardCRMIDsSortsAndPages()
        {
            history.InsertMany(new List<JobStandardHistory>
            {
                new JobStandardHistory { StandardCRMID = 1, JobName = "B", CreatedOn = new DateTime(2024, 1, 1) },
                new JobStandardHistory { StandardCRMID = 2, JobName = "C", CreatedOn = new DateTime(2024, 1, 3) },
                new JobStandardHistory { StandardCRMID = 1, JobName = "A", CreatedOn = new DateTime(2024, 1, 2) },
                new JobStandardHistory { StandardCRMID = 3, JobName = "D", CreatedOn = new DateTime(2024, 1, 4) }
            });

            // Record D has CRM ID 3 and is left out. With no sort column, the others come back
            // newest CreatedOn first: C (3rd), then A (2nd), then B (1st).
            Assert.Equal(new[] { "C", "A", "B" }, history.GetJobStandardHistoryByStandardCRMIDs("1,2", null, null, null).Select(h => h.JobName));
            // The column name in lower case still sorts by JobName.
            Assert.Equal(new[] { "A", "B", "C" }, history.GetJobStandardHistoryByStandardCRMIDs("1,2", null, null, "jobname").Select(h => h.JobName));
            // Sorted by name the rows are A, B and C. With both paging arguments at 2, the second
            // page of two holds only C.
            Assert.Equal(new[] { "C" }, history.GetJobStandardHistoryByStandardCRMIDs("1,2", 2, 2, "JobName").Select(h => h.JobName));
            // An empty ID list returns nothing instead of throwing.
            Assert.Empty(history.GetJobStandardHistoryByStandardCRMIDs("", 1, 10, null));
        }
    }
}
