/*
 * Checks the result reporting controller: reading rows by job, by sample and by a differing
 * reported unit, inserting and updating from XML, and deleting by result IDs. The constructor
 * seeds three rows, with IDs 1 to 3, before each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ResultReportingDataControllerTests
    {
        /// <summary>
        /// A new controller comes with each test instance.
        /// </summary>
        private readonly ResultReportingDataController reportings = new ResultReportingDataController();

        public ResultReportingDataControllerTests()
        {
            Database.Fresh();
            // Rows 1 and 2 belong to job 5 and row 3 to job 6; only row 2 in job 5 has a
            // ReportedUnitID different from its UnitID.
            reportings.InsertMany(new List<ResultReporting>
            {
                new ResultReporting { JobID = 5, SampleID = 50, ResultID = 500, UnitID = 1, ReportedUnitID = 1 },
                new ResultReporting { JobID = 5, SampleID = 51, ResultID = 501, UnitID = 1, ReportedUnitID = 2 },
                new ResultReporting { JobID = 6, SampleID = 60, ResultID = 600, UnitID = 1, ReportedUnitID = 3 }
            });
        }

        [Fact]
        public void RowsAreGotByJobBySampleAndByUnitDifference()
        {
            // Job 5 yields rows 1 and 2, and job 6's row is excluded.
            Assert.Equal(new[] { 1, 2 }, reportings.GetResultReportingsByJobID(5).Select(r => r.ResultReportingID));
            Assert.Equal(new[] { 2 }, reportings.GetResultReportingsBySampleID(51).Select(r => r.ResultReportingID));
            // Row 1 reports in its own unit (1 = 1), so only row 2 (1 versus 2) is returned for
            // job 5.
            Assert.Equal(new[] { 2 }, reportings.GetResultReportingByReportedUnitDiffByJobID(5).Select(r => r.ResultReportingID));
        }

        [Fact]
        public void XmlInsertsForTheJobAndXmlUpdatesByKey()
        {
            // The XML row gives no job; the job ID 7 comes from the second argument.
            reportings.InsertResultReportingXML("<Rows><ResultReporting><ResultID>700</ResultID></ResultReporting></Rows>", 7);
            // The update locates row 1 by its ResultReportingID and changes only the
            // ReportedUnitID it carries.
            reportings.UpdateResultReportingXML("<Rows><ResultReporting><ResultReportingID>1</ResultReportingID><JobID>5</JobID><ReportedUnitID>9</ReportedUnitID></ResultReporting></Rows>");

            Assert.Equal(new int?[] { 700 }, reportings.GetResultReportingsByJobID(7).Select(r => r.ResultID));
            // "9 500 50" shows that the reported unit became 9, while ResultID and SampleID, which
            // are absent from the XML, kept their stored values.
            Assert.Equal("9 500 50", reportings.GetOne(1).ReportedUnitID + " " + reportings.GetOne(1).ResultID + " " + reportings.GetOne(1).SampleID);
        }

        [Fact]
        public void DeleteByIdsRemovesTheResultsRows()
        {
            // The IDs are result IDs: 500 and 600 remove rows 1 and 3. The second call, with an
            // empty list, removes nothing.
            reportings.DeleteResultReportingByIDs(new List<long> { 500, 600 });
            reportings.DeleteResultReportingByIDs(new List<long>());

            Assert.Equal(new[] { 2 }, reportings.GetAll().Select(r => r.ResultReportingID));
            // A null list throws NullReferenceException.
            Assert.Throws<NullReferenceException>(() => reportings.DeleteResultReportingByIDs(null));
        }
    }
}
