/*
 * Tests the job-lab-section data controller on four seeded rows (IDs 1 to 4 in insert order). Job
 * 3's row has no suite lab section. The last test adds lab sections, schemes and tests, and checks
 * the per-section count of each job's tests and finished tests.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobLabSectionDataControllerTests
    {
        private readonly JobLabSectionDataController sections = new JobLabSectionDataController();

        public JobLabSectionDataControllerTests()
        {
            Database.Fresh();
            sections.InsertMany(new List<JobLabSection>
            {
                new JobLabSection { JobID = 1, LabSectionID = 10, SuiteLabSectionID = 100 },
                new JobLabSection { JobID = 1, LabSectionID = 20, SuiteLabSectionID = 200 },
                new JobLabSection { JobID = 2, LabSectionID = 10, SuiteLabSectionID = 100 },
                new JobLabSection { JobID = 3, LabSectionID = 30 }
            });
        }

        /// <summary>
        /// Renders each row as "job/section", so one string shows which rows came back and in what
        /// order.
        /// </summary>
        private static string Keys(IEnumerable<JobLabSection> found)
        {
            return string.Join(",", found.Select(s => s.JobID + "/" + s.LabSectionID));
        }

        [Fact]
        public void ReadsSectionsByJobAndSection()
        {
            // Job 1 with section 20 is the second seeded row, ID 2.
            Assert.Equal(2, sections.GetJobLabSectionByJobIDAndByLabSectionID(1, 20).JobLabSectionID);
            // A job and section pair that does not exist returns null instead of throwing.
            Assert.Null(sections.GetJobLabSectionByJobIDAndByLabSectionID(2, 20));
            Assert.Equal("1/10,1/20", Keys(sections.GetManyByJobID(1)));
            Assert.Equal("1/10,1/20,3/30", Keys(sections.GetManyByManyJobID(new List<long> { 1, 3 })));
        }

        [Fact]
        public void DeleteByJobIDRemovesOnlyThatJobsSections()
        {
            // Only job 1's two rows go; job 2's row for the same section 10 stays.
            sections.DeleteByJobID(1);

            Assert.Equal("2/10,3/30", Keys(sections.GetAll()));
        }

        [Fact]
        public void AnalysisCountsTheJobsTestsAndFinishedTestsPerSection()
        {
            new LabSectionsDataController().InsertMany(new List<LabSection> { new LabSection { LabSectionID = 10, LabSectionName = "Assay" }, new LabSection { LabSectionID = 20, LabSectionName = "Prep" } });
            // Each scheme's LabSectionID (100 or 200) equals a job row's SuiteLabSectionID, and a
            // test's SuiteID names a scheme. This chain is how tests reach a section name.
            new SchemeDataController().InsertMany(new List<Scheme> { new Scheme { SchemeID = 5, LabSectionID = 100 }, new Scheme { SchemeID = 6, LabSectionID = 200 } });
            new TestDataController().InsertMany(new List<Test>
            {
                new Test { JobID = 1, SuiteID = 5, DateFinished = System.DateTime.Today },
                new Test { JobID = 1, SuiteID = 5 },
                new Test { JobID = 2, SuiteID = 5 },
                new Test { JobID = 1, SuiteID = 6 }
            });

            var analysis = sections.GetLabSectionAnalysisByManyJobID(new List<long> { 1, 2 });

            // Job 1 has two suite 5 tests, one finished, under Assay (10 via 100), and one
            // unfinished suite 6 test under Prep (20 via 200). Job 2 has one unfinished suite 5
            // test under Assay.
            Assert.Equal(new[] { "1 Assay 2 1", "1 Prep 1 0", "2 Assay 1 0" }, analysis.Select(a => a.JobID + " " + a.LabSectionName + " " + a.TotalTests + " " + a.FinishedTests));
        }
    }
}
