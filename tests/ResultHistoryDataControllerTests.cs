/*
 * Checks the result history controller: reading a result's history, writing history rows from job
 * XML only when values differ, resolving a new result by its job, sample, element and digest, and
 * writing deltas straight from Result objects. Each test starts on a reset database created in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ResultHistoryDataControllerTests
    {
        /// <summary>
        /// A new controller comes with each test instance, because xUnit constructs the class once
        /// per test.
        /// </summary>
        private readonly ResultHistoryDataController history = new ResultHistoryDataController();

        public ResultHistoryDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetsTheHistoryOfAResult()
        {
            history.InsertMany(new List<ResultHistory> { new ResultHistory { ResultID = 4, AuditID = 1 }, new ResultHistory { ResultID = 4, AuditID = 2 }, new ResultHistory { ResultID = 5 } });
            // The history rows are sorted before comparing because the test does not rely on the
            // order the query returns; the row for result 5 is excluded.
            Assert.Equal(new long?[] { 1, 2 }, history.GetResultHistoryByResultID(4).Select(h => h.AuditID).OrderBy(a => a));
            // A result that has no history gives an empty list, not null.
            Assert.Empty(history.GetResultHistoryByResultID(6));
        }

        [Fact]
        public void InsertResultHistoryDeltasRecordsChangedValuesOnly()
        {
            // The job XML holds one result, 4, with entry 1.5 and the updating user "ann".
            string xml = "<JOB><BelongsTo>Job</BelongsTo><Result><ResultID>4</ResultID><Entry>1.5</Entry><FormatedEntry>1.5</FormatedEntry><LastUpdatedBy>ann</LastUpdatedBy></Result></JOB>";
            history.InsertResultHistoryDeltas(10, xml, true);
            // An identical second call with the flag true adds no row, so audit 11 never appears
            // below.
            history.InsertResultHistoryDeltas(11, xml, true);
            // With the flag false the same unchanged values are written anyway, so audit 12
            // appears.
            history.InsertResultHistoryDeltas(12, xml, false);
            // Changing 1.5 to 2 makes the values differ from the stored history, so audit 13 is
            // written.
            history.InsertResultHistoryDeltas(13, xml.Replace(">1.5<", ">2<"), true);
            var rows = history.GetResultHistoryByResultID(4);
            Assert.Equal(new long?[] { 10, 12, 13 }, rows.Select(h => h.AuditID).OrderBy(a => a));
            // LastUpdatedBy is copied from the XML into the history row.
            Assert.Equal("ann", rows[0].LastUpdatedBy);
            // The entry text "2" is stored as the decimal 2.
            Assert.Equal(2m, rows.Single(h => h.AuditID == 13).Entry);
        }

        [Fact]
        public void InsertResultHistoryDeltasFindsANewResultByItsElementAndSkipsUnknownOnes()
        {
            // Stores a result that the XML below can only reach through its job, sample, element
            // and digest fields.
            var stored = new ResultDataController().InsertOne(new Result { JobID = 1, SampleID = 2, ElementID = 3, DigestCode = "D" });
            // Each record carries an ID of 0, so the result has to be found from its other fields;
            // {0} is filled with the element ID.
            string record = "<Result><ResultId>0</ResultId><JobID>1</JobID><SampleID>2</SampleID><ElementID>{0}</ElementID><DigestCode>D</DigestCode><Entry>5</Entry></Result>";
            // Element 3 matches the stored result, while element 9 matches nothing and is skipped
            // without an error.
            history.InsertResultHistoryDeltas(7, "<JOB>" + string.Format(record, 3) + string.Format(record, 9) + "</JOB>", false);
            // Exactly one history row exists, and it points at the stored result.
            Assert.Equal(stored.ResultID, history.GetAll().Single().ResultID);
        }

        [Fact]
        public void SaveResultHistoryWritesDeltasOfTheResults()
        {
            var results = new List<Result>
            {
                new Result { ResultID = 8, FormatedEntry = "<0.5", LastUpdatedBy = "bob", LastUpdatedOn = new DateTime(2024, 5, 6, 14, 5, 9) },
                new Result { ResultID = 9, Entry = 3m, FormatedEntry = "3" }
            };
            // The first call writes one row for each result.
            history.SaveResultHistory(21, results);
            // Repeating the same results adds nothing, so there are still only two rows.
            history.SaveResultHistory(22, results);
            var rows = history.GetAll();
            Assert.Equal(2, rows.Count);
            ResultHistory first = rows.Single(h => h.ResultID == 8);
            Assert.Equal("<0.5", first.FormatedEntry);
            Assert.Equal(new DateTime(2024, 5, 6, 14, 5, 9), first.LastUpdatedOn);
            // Result 8 has no Entry, so its row keeps a null Entry; the formatted text and the
            // timestamp are copied unchanged.
            Assert.Null(first.Entry);
            Assert.Equal(21, first.AuditID);
        }

        [Fact]
        public void SaveResultHistoryOfNoResultsWritesNothingAndNullThrows()
        {
            // An empty list writes no rows.
            history.SaveResultHistory(1, new List<Result>());
            Assert.Empty(history.GetAll());
            // A null list fails with NullReferenceException rather than being treated as empty.
            Assert.Throws<NullReferenceException>(() => history.SaveResultHistory(1, null));
        }
    }
}
