/*
 * Tests the job controller for this job type: the search by location and source-system job name
 * with its two optional filters, fetching by an ID list, and an XML batch update that leaves some
 * stored columns unchanged.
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
    public class JobMMTDataControllerTests
    {
        public JobMMTDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchByLocationAndSourceSystemJobName()
        {
            var jobs = new JobMMTDataController();
            jobs.InsertMany(new List<JobMMT>
            {
                new JobMMT { JobID = 1, LocationID = 3, SourceSystemJobName = "S-1", StatusID = 1 },
                new JobMMT { JobID = 2, LocationID = 3, SourceSystemJobName = "S-2", StatusID = 1 },
                new JobMMT { JobID = 3, LocationID = 4, SourceSystemJobName = "S-1", StatusID = 2 }
            });

            // The arguments are location, job name, source system and status; the nulls apply no
            // filter, so only job 1 has location 3 and name S-1.
            Assert.Equal(new[] { 1L }, jobs.SearchJobByLocationAndSourceSystemJobName(3, "S-1", null, null).Select(j => j.JobID));
            // A null name matches any name. Source system 99 with status 1 still returns both
            // location 3 jobs, neither of which has a source system set.
            Assert.Equal(new[] { 1L, 2L }, jobs.SearchJobByLocationAndSourceSystemJobName(3, null, 99, 1).Select(j => j.JobID));
            // Job 3 is the only location 4 job with name S-1, and its status is 2.
            Assert.Empty(jobs.SearchJobByLocationAndSourceSystemJobName(4, "S-1", null, 1));
        }

        [Fact]
        public void GetManyMatchesEachIdOfTheList()
        {
            var jobs = new JobMMTDataController();
            jobs.InsertMany(new List<JobMMT> { new JobMMT { JobID = 5 }, new JobMMT { JobID = 12 }, new JobMMT { JobID = 40 } });

            // The result is sorted first, so the check does not depend on the order in which rows
            // come back.
            Assert.Equal(new[] { 5L, 40L }, jobs.GetMany(new List<long> { 5, 40 }).Select(j => j.JobID).OrderBy(id => id));
        }

        [Fact]
        public void XmlBatchUpdateKeepsTheColumnsThatItsDocumentLacks()
        {
            var jobs = new JobMMTDataController();
            jobs.InsertOne(new JobMMT { JobID = 1, LocationID = 3, SourceSystemID = 7, SourceSystemJobName = "S-1", StatusID = 1, LotNo = "L1", BoxNo = "B1" });

            // The batch sends only a new LotNo for job 1 and returns the stored jobs.
            JobMMT job = jobs.ProcessManyJobMMTXML(new List<JobMMT> { new JobMMT { JobID = 1, LotNo = "L2" } }).Single();

            // The double space shows that BoxNo reads back empty. Location 3, source system 7,
            // name S-1 and status 1 keep their stored values.
            Assert.Equal("L2  3 7 S-1 1", job.LotNo + " " + job.BoxNo + " " + job.LocationID + " " + job.SourceSystemID + " " + job.SourceSystemJobName + " " + job.StatusID);
            // The updated row still matches a search on all four keys.
            Assert.Single(jobs.SearchJobByLocationAndSourceSystemJobName(3, "S-1", 7, 1));
        }
    }
}
