using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ResultRepository : FieldXmlRepository<Result>
    {
        /// <summary>
        /// Creates, for each test that the condition on t (Test) selects, one result per element
        /// of the test's suite (SchemeElement.SchemeID = Test.SuiteID) that the test has no result
        /// for yet, with the element's settings and the test's job, sample and stamps; Entry is the
        /// element's DefaultValue when it is a number, FormatedEntry its text.
        /// </summary>
        private const string CreateResultsSql =
            "INSERT INTO Result (ResultID, LocationID, JobID, SampleID, TestID, ElementID, DigestCode, AnalysisCode, ElementSymbol, ElementName,"
            + " OriginalUnitID, ReportedUnitID, RepUnitID, EquationID, ReportedName, RepReportedName, Reportable, DetectionLimit, RepDetectionLimit,"
            + " ResultIncrement, RepResultIncrement, SignificantFigure, RepSignificantFigure, PrintWorkSheet, WeightColumn, AllowNegatives, ReportOrder,"
            + " WorksheetOrder, Flags, StatusID, CatchWeight, DisplayFormat, ReportedFormat, EquationText, MinDL, MinDLDisplay, MaxDL, MaxDLDisplay,"
            + " Entry, RepEntry, FormatedEntry, RepFormatedEntry, CreatedOn, CreatedBy, LastUpdatedOn, LastUpdatedBy)"
            + " SELECT (SELECT IFNULL(MAX(ResultID), 0) FROM Result) + ROW_NUMBER() OVER (ORDER BY t.TestID, se.ReportOrder, se.SchemeElementID),"
            + " t.LocationID, t.JobID, t.SampleID, t.TestID, se.ElementID, se.DigestCode, IFNULL(se.AnalysisCode, ''), se.ElementSymbol, se.ElementName,"
            + " se.UnitID, se.ReportedUnitID, se.ReportedUnitID, se.EquationID, se.ReportedName, se.ReportedName, se.Reported, se.DetectionLimit, se.DetectionLimit,"
            + " se.ResultIncrement, se.ResultIncrement, se.SignificantFigure, se.SignificantFigure, se.PrintWorkSheet, se.WeightColumn, se.AllowNegatives, se.ReportOrder,"
            + " se.ReportOrder, 0, 0, se.CatchWeight, se.DisplayFormat, se.ReportedFormat, se.EquationText, se.MinDL, se.MinDLDisplay, se.MaxDL, se.MaxDLDisplay,"
            + " CASE WHEN TRIM(se.DefaultValue) GLOB '*[0-9]*' AND CAST(TRIM(se.DefaultValue) AS NUMERIC) || '' = TRIM(se.DefaultValue) THEN CAST(TRIM(se.DefaultValue) AS NUMERIC) END,"
            + " CASE WHEN TRIM(se.DefaultValue) GLOB '*[0-9]*' AND CAST(TRIM(se.DefaultValue) AS NUMERIC) || '' = TRIM(se.DefaultValue) THEN CAST(TRIM(se.DefaultValue) AS NUMERIC) END,"
            + " IFNULL(se.DefaultValue, ''), IFNULL(se.DefaultValue, ''), t.CreatedOn, IFNULL(@createdBy, t.CreatedBy), t.LastUpdatedOn, t.LastUpdatedBy"
            + " FROM Test t JOIN SchemeElement se ON se.SchemeID = t.SuiteID"
            + " WHERE ({0}) AND NOT EXISTS (SELECT 1 FROM Result r WHERE r.TestID = t.TestID AND r.ElementSymbol IS se.ElementSymbol AND r.DigestCode IS se.DigestCode)";

        private readonly string databaseName;

        public ResultRepository(string databaseName) : base(databaseName, "ResultID")
        {
            this.databaseName = databaseName;
        }

        public List<Result> GetAllFromResult()
        {
            return GetAll();
        }

        public Result GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID(string digestCode, int elementID, int jobID, int locationID, int sampleID)
        {
            return GetOneWhere(new { digestCode, elementID, jobID, locationID, sampleID });
        }

        public Result GetResultByResultID(int resultID)
        {
            return GetOne(resultID);
        }

        public List<Result> GetResultBySampleID(long sampleID)
        {
            return GetManyWhere(new { sampleID });
        }

        /// <summary>
        /// intwhereID1, intwhereID2 and intwhereID3 (the "where" ids) each bound the result's own
        /// id, ResultID, under its operator intResultParam1Op, intResultParam2Op, intResultParam3OP.
        /// strstrJobList and strstrSampleList are lists ("1,3") of JobID and SampleID. The others
        /// are matched through their records: strstrBatchList keeps the results of the samples of
        /// those batches (BatchObjects.SampleID, in the "labuser" database where
        /// BatchObjectsDataController keeps them), strstrJobName those of the jobs of that name
        /// (Job.JobName, LIKE text as StringOp builds it) and strstrSuitID those of the tests of
        /// those suites (a list of Test.SuiteID).
        /// intReportedResultSearchOp, intintRepeatNumber name no column of Result, so they filter nothing.
        /// </summary>
        public List<Result> GetResultSearch(long? intwhereID1, long? intwhereID2, long? intwhereID3, int? intResultParam1Op, int? intResultParam2Op, int? intResultParam3OP, int? sampleID, int? locationID, int? resultID, string strstrBatchList, string strstrJobList, string strstrSampleList, string strstrJobName, long? jobID, int? intReportedResultSearchOp, int? intintRepeatNumber, string strstrSuitID)
        {
            List<Result> found = Search(new { sampleID, locationID, resultID, JobIDList = strstrJobList, SampleIDList = strstrSampleList, jobID, intReportedResultSearchOp, intintRepeatNumber });
            var whereIDs = new[] { new { id = intwhereID1, op = intResultParam1Op }, new { id = intwhereID2, op = intResultParam2Op }, new { id = intwhereID3, op = intResultParam3OP } };
            foreach (var bound in whereIDs.Where(w => w.id != null))
            {
                var ids = new HashSet<int>(Search(new { ResultID = bound.id, ResultIDOp = bound.op }).Select(r => r.ResultID));
                found = found.Where(r => ids.Contains(r.ResultID)).ToList();
            }
            if (SplitList(strstrBatchList).Length > 0)
            {
                var ofBatches = Query<long?>("SELECT SampleID FROM labuser.BatchObjects WHERE BatchID IN @batchIDs", new { batchIDs = SplitList(strstrBatchList) }, null, "labuser");
                found = found.Where(r => ofBatches.Contains(r.SampleID)).ToList();
            }
            if (!string.IsNullOrEmpty(strstrJobName))
            {
                var ofName = new Rows<Job>(databaseName, "JobID").Find(new { JobName = strstrJobName }).Select(j => j.JobID).ToList();
                found = found.Where(r => ofName.Contains(r.JobID)).ToList();
            }
            if (SplitList(strstrSuitID).Length > 0)
            {
                var ofSuites = new Rows<Test>(databaseName, "TestID").Find(new { SuiteIDList = strstrSuitID }).Select(t => t.TestID).ToList();
                found = found.Where(r => r.TestID != null && ofSuites.Contains(r.TestID)).ToList();
            }
            return found;
        }

        public List<Result> GetResultsByJobID(long jobID)
        {
            return GetManyWhere(new { jobID });
        }

        public List<Result> GetResultsByManyJobIDs(string jobIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("JobID", jobIDs, dbTransaction);
        }

        public List<Result> GetResultsByResultIDs(string resultIDs)
        {
            return GetManyByIDString("ResultID", resultIDs);
        }

        public List<Result> GetResultsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("SampleID", sampleIDs, dbTransaction);
        }

        public List<Result> GetResultsByTestIDs(string testIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("TestID", testIDs, dbTransaction);
        }

        public List<Result> ProcessManyResultXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }

        /// <summary>
        /// The results of the samples whose SampleID the first XML lists, for the element symbols
        /// that the second lists (leaf elements of any name).
        /// </summary>
        public List<Result> GetResultForWeighing(string sampleXML, string elementSymbolXML)
        {
            return Query<Result>("SELECT * FROM Result WHERE SampleID IN @samples AND ElementSymbol IN @symbols",
                new { samples = ReadValues(sampleXML), symbols = ReadValues(elementSymbolXML) });
        }

        /// <summary>
        /// The results of the samples that the batch holds (BatchObjects, kept in labuser).
        /// </summary>
        public List<Result> GetResultsByBatchID(long batchID)
        {
            return Query<Result>("SELECT r.* FROM Result r WHERE r.SampleID IN (SELECT SampleID FROM labuser.BatchObjects WHERE BatchID = @batchID)", new { batchID }, null, "labuser");
        }

        public List<Result> GetResultsByJobIDAndSampleCategory(long jobID, int sampleCategoryID)
        {
            return Query<Result>("SELECT r.* FROM Result r JOIN Sample s ON s.SampleID = r.SampleID WHERE r.JobID = @jobID AND s.SampleCategoryID = @sampleCategoryID",
                new { jobID, sampleCategoryID });
        }

        public List<Result> GetResultByTestIDSampleID(long? testID, long? sampleID)
        {
            return GetManyWhere(new { testID, sampleID });
        }

        public List<Result> GetResultByTestIDElementSymbol(long? testID, string elementSymbol)
        {
            return GetManyWhere(new { testID, elementSymbol });
        }

        /// <summary>
        /// Comma-separated lists: results of the samples, whose test's suite (Test.SuiteID) is one
        /// of the schemes, for the element symbols.
        /// </summary>
        public List<Result> GetResultsBySampleIDsAndSuiteIDsAndElementSymbols(string sampleIDs, string schemeIDs, string elementSymbols)
        {
            return Query<Result>("SELECT r.* FROM Result r JOIN Test t ON t.TestID = r.TestID WHERE r.SampleID IN @samples AND t.SuiteID IN @schemes AND r.ElementSymbol IN @symbols",
                new { samples = Ids(sampleIDs), schemes = Ids(schemeIDs), symbols = (elementSymbols ?? "").Split(',').Select(s => s.Trim()).ToList() });
        }

        /// <summary>
        /// The &lt;JOB&gt; batch of InsertManyXML: a &lt;Result&gt; with IsOldRecord 1 updates the
        /// fields it holds in the result of its ResultId; any other is inserted as a new result.
        /// </summary>
        public void InsertResultXML(string xml, DbTransaction dbTransaction = null)
        {
            InTransaction(transaction =>
            {
                foreach (var fields in ReadFields(xml, "Result"))
                {
                    string old;
                    if (fields.TryGetValue("IsOldRecord", out old) && old == "1")
                        UpdateFields(fields, "ResultID", transaction);
                    else
                    {
                        Result result = Build(fields);
                        result.ResultID = 0;
                        Add(result, transaction);
                    }
                }
                return 0;
            }, dbTransaction);
        }

        /// <summary>
        /// Each &lt;Result&gt; of the batch updates the fields it holds in the result of its
        /// ResultID; the batch's header fields (BelongsTo, AuditID, ...) are not results.
        /// </summary>
        public void UpdateResultXML(string xml, DbTransaction dbTransaction = null)
        {
            InTransaction(transaction => ReadFields(xml, "Result").Sum(fields => UpdateFields(fields, "ResultID", transaction)), dbTransaction);
        }

        public void UpdateResultXMLBalance(string xml)
        {
            UpdateResultXML(xml);
        }

        /// <summary>
        /// StatusID -1 stands for no status and clears it.
        /// </summary>
        public void UpdateResultXMLStatus(string xml)
        {
            InTransaction(transaction => ReadFields(xml, "Result").Sum(fields =>
            {
                if (fields["StatusID"] == "-1")
                    fields["StatusID"] = "";
                return UpdateFields(fields, "ResultID", transaction);
            }), null);
        }

        /// <summary>
        /// Queues each &lt;Result&gt; of the batch for the integration (OblavanIxverention): one
        /// row a result, BelongsTo "Result", not yet integrated, holding the record's XML.
        /// </summary>
        public void InsertResultIxverentionResultXML(string xml)
        {
            var document = System.Xml.Linq.XDocument.Parse(xml);
            InTransaction(transaction =>
            {
                foreach (var record in document.Root.Elements("Result"))
                {
                    long resultID = long.Parse(record.Element("ResultID").Value);
                    Execute("INSERT INTO OblavanIxverention (OblavanIxverentionID, BelongsTo, RecordID, ResultID, Action, ObjectXML, DateTime, IsIxverented)"
                        + " VALUES ((SELECT IFNULL(MAX(OblavanIxverentionID), 0) + 1 FROM OblavanIxverention), 'Result', @record, @resultID, 'Update', @xml, @now, 0)",
                        new { record = resultID.ToString(), resultID, xml = record.ToString(), now = DateTime.Now }, transaction);
                }
                return 0;
            }, null);
        }

        /// <summary>
        /// Deletes the results of the elements whose ElementID the XML lists (leaf elements).
        /// </summary>
        public void DeleteResultByElementIDXML(string elementXML)
        {
            Execute("DELETE FROM Result WHERE ElementID IN @ids", new { ids = ReadValues(elementXML).Select(long.Parse).ToList() });
        }

        /// <summary>
        /// Deletes the results of the samples whose SampleID the XML lists (leaf elements).
        /// </summary>
        public void DeleteResultBySampleIDXML(string sampleXML)
        {
            Execute("DELETE FROM Result WHERE SampleID IN @ids", new { ids = ReadValues(sampleXML).Select(long.Parse).ToList() });
        }

        /// <summary>
        /// Creates the results (entries) of the tests of the samples (job standards) whose SampleID
        /// the XML lists, where a test has none yet.
        /// </summary>
        public void InsertJobStandardEntries(string sampleXML)
        {
            CreateResults("t.SampleID IN @ids", new { ids = ReadValues(sampleXML).Select(long.Parse).ToList() });
        }

        public void DeleteResultByIDs(string resultIDs, DbTransaction dbTransaction = null)
        {
            Execute("DELETE FROM Result WHERE ResultID IN @ids", new { ids = Ids(resultIDs) }, dbTransaction);
        }

        public void DeleteResultBySampleID(long sampleID, long jobID)
        {
            RemoveWhere(new { sampleID, jobID });
        }

        public void DeleteResultByElementID(int elementID, long jobID)
        {
            RemoveWhere(new { elementID, jobID });
        }

        /// <summary>
        /// Creates the missing results of the tests whose TestID the XML lists and returns all
        /// results of those tests.
        /// </summary>
        public List<Result> CreateAndGetResults(string testXML)
        {
            var ids = ReadValues(testXML, "TestID").Select(long.Parse).ToList();
            CreateResults("t.TestID IN @ids", new { ids });
            return GetManyIn("TestID", ids);
        }

        /// <summary>
        /// Creates the missing results of every test of the job, and a history row under the audit
        /// for each result created.
        /// </summary>
        public void CreateJobResults(long jobID, long auditID, DbTransaction dbTransaction = null)
        {
            InTransaction(transaction =>
            {
                long before = Query<long>("SELECT IFNULL(MAX(ResultID), 0) FROM Result", null, transaction).First();
                CreateResults("t.JobID = @jobID", new { jobID }, null, transaction);
                return Execute("INSERT INTO ResultHistory (ResultID, AuditID, Entry, FormatedEntry, LastUpdatedBy, LastUpdatedOn)"
                    + " SELECT ResultID, @auditID, Entry, FormatedEntry, IFNULL(LastUpdatedBy, CreatedBy), IFNULL(LastUpdatedOn, CreatedOn) FROM Result WHERE JobID = @jobID AND ResultID > @before",
                    new { jobID, auditID, before }, transaction);
            }, dbTransaction);
        }

        /// <summary>
        /// Inserts the job's tests that the XML holds (one element a test, its fields as children;
        /// JobID is the given job) and then creates the results of the job, as CreateJobResults.
        /// </summary>
        public void CreateJobTestsAndResultsWithTestInfoXML(long jobID, string testInfoXML, long auditID)
        {
            var tests = new TestRepository(databaseName);
            InTransaction(transaction =>
            {
                foreach (var fields in ReadFields(testInfoXML))
                {
                    fields["JobID"] = jobID.ToString();
                    tests.AddFields(fields, transaction);
                }
                CreateJobResults(jobID, auditID, transaction);
                return 0;
            }, null);
        }

        /// <summary>
        /// The results of the samples that are mapped to the client (ClientMapping with BelongsTo
        /// "Sample" and RecordID the SampleID).
        /// </summary>
        public List<Result> GetResultsByClientMappingSamples(int clientID)
        {
            return Query<Result>("SELECT r.* FROM Result r WHERE r.SampleID IN (SELECT RecordID FROM ClientMapping WHERE ClientID = @clientID AND BelongsTo = 'Sample')", new { clientID });
        }

        /// <summary>
        /// Makes the job's results that the XML lists (ResultID leaf elements) its reported
        /// results: one ResultReporting row each, in place of the job's earlier rows.
        /// </summary>
        public void ResultReportInsertXML(string xml, long jobID)
        {
            var ids = ReadValues(xml, "ResultID").Select(long.Parse).ToList();
            InsertResultReporting("r.JobID = @jobID AND r.ResultID IN @ids", new { jobID, ids });
        }

        /// <summary>
        /// Makes the job's results of the sample category, and of the categories in the
        /// comma-separated list, its reported results, as ResultReportInsertXML.
        /// </summary>
        public void ResultReportInsert(long jobID, int sampleCategoryID, string sampleCategoryList)
        {
            var categories = Ids(sampleCategoryList);
            categories.Add(sampleCategoryID);
            InsertResultReporting("r.JobID = @jobID AND r.SampleID IN (SELECT SampleID FROM Sample WHERE SampleCategoryID IN @categories)", new { jobID, categories });
        }

        private void InsertResultReporting(string condition, object parameters)
        {
            InTransaction(transaction =>
            {
                Execute("DELETE FROM ResultReporting WHERE JobID = @jobID", parameters, transaction);
                return Execute("INSERT INTO ResultReporting (ResultReportingID, ResultID, JobID, SampleID)"
                    + " SELECT (SELECT IFNULL(MAX(ResultReportingID), 0) FROM ResultReporting) + ROW_NUMBER() OVER (ORDER BY r.ResultID), r.ResultID, r.JobID, r.SampleID"
                    + " FROM Result r WHERE " + condition, parameters, transaction);
            }, null);
        }

        /// <summary>
        /// Runs CreateResultsSql for the tests that the condition selects.
        /// </summary>
        internal int CreateResults(string condition, object parameters, string createdBy = null, DbTransaction dbTransaction = null)
        {
            var arguments = new Dapper.DynamicParameters(parameters);
            arguments.Add("createdBy", createdBy);
            return Execute(string.Format(CreateResultsSql, condition), arguments, dbTransaction);
        }

        /// <summary>
        /// Another record's rows, found by the same search filter.
        /// </summary>
        private sealed class Rows<TRow> : Repository<TRow> where TRow : class, new()
        {
            public Rows(string databaseName, string keyColumn) : base(databaseName, keyColumn)
            {
            }

            public List<TRow> Find(object filters)
            {
                return Search(filters);
            }
        }
    }
}
