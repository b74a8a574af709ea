using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text.Json;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class TestRepository : FieldXmlRepository<Test>
    {
        private readonly string databaseName;

        public TestRepository(string databaseName) : base(databaseName, "TestID")
        {
            this.databaseName = databaseName;
        }

        public List<Test> GetAllFromTest()
        {
            return GetAll();
        }

        /// <summary>
        /// The job ids as a JSON object {"jobids":"1,2"}, a JSON array [1,2], or "1,2".
        /// </summary>
        public List<Test> GetManyTestsByJobIDs(string jobIDs, DbTransaction dbTransaction = null)
        {
            string text = jobIDs.Trim();
            if (text.StartsWith("["))
                return GetManyByJson("JobID", text, dbTransaction);
            if (text.StartsWith("{"))
            {
                foreach (JsonProperty property in JsonDocument.Parse(text).RootElement.EnumerateObject())
                    if (string.Equals(property.Name, "jobids", StringComparison.OrdinalIgnoreCase))
                        text = property.Value.ValueKind == JsonValueKind.Array ? string.Join(",", property.Value.EnumerateArray().Select(v => v.ToString())) : property.Value.ToString();
            }
            return GetManyByIDString("JobID", text, dbTransaction);
        }

        public List<Test> GetManyTestsBySampleID(long sampleID, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new { sampleID }, dbTransaction);
        }

        public List<Test> GetManyTestsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("SampleID", sampleIDs, dbTransaction);
        }

        public List<Test> GetManyTestsByTestIDs(string testIDs)
        {
            return GetManyInOrder("TestID", SplitList(testIDs));
        }

        public List<Test> GetTestByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new { jobID }, dbTransaction);
        }

        public Test GetTestByTestID(long testID)
        {
            return GetOne(testID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22, arg23, arg24, arg25, arg26, arg27, arg28, arg29, arg30, arg31, arg32, arg33, arg34, arg35, arg36 name no column of Test, so they filter nothing.
        /// </summary>
        public List<Test> GetTestSearch(long? arg0, int? arg1, long? arg2, long? arg3, int? arg4, int? arg5, int? arg6, int? arg7, DateTime? arg8, string arg9, DateTime? arg10, string arg11, DateTime? arg12, string arg13, DateTime? arg14, string arg15, string arg16, DateTime? arg17, string arg18, DateTime? arg19, string arg20, int? arg21, int? arg22, string arg23, DateTime? arg24, string arg25, string arg26, DateTime? arg27, string arg28, DateTime? arg29, int? arg30, int? arg31, string arg32, string arg33, string arg34, int? arg35, string arg36)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22, arg23, arg24, arg25, arg26, arg27, arg28, arg29, arg30, arg31, arg32, arg33, arg34, arg35, arg36 });
        }

        /// <summary>
        /// With checkJob true, only the tests whose JobID is their sample's JobID.
        /// </summary>
        public List<Test> GetManyTestsByJsonSampleIDs(string sampleIDs, bool? checkJob, DbTransaction dbTransaction = null)
        {
            List<Test> tests = GetManyByJson("SampleID", sampleIDs, dbTransaction);
            if (checkJob != true)
                return tests;
            var sampleJobs = Query<Sample>("SELECT * FROM Sample WHERE SampleID IN @ids", new { ids = tests.Select(t => t.SampleID).Distinct().ToList() }, dbTransaction)
                .ToDictionary(s => s.SampleID, s => s.JobID);
            return tests.Where(t => t.SampleID != null && sampleJobs.ContainsKey(t.SampleID.Value) && sampleJobs[t.SampleID.Value] == t.JobID).ToList();
        }

        /// <summary>
        /// Comma-separated lists: the tests of the samples whose suite (SuiteID) is one of the
        /// schemes.
        /// </summary>
        public List<Test> GetTestsBySampleIDsAndSchemeIDs(string sampleIDs, string schemeIDs)
        {
            return Query<Test>("SELECT * FROM Test WHERE SampleID IN @samples AND SuiteID IN @schemes", new { samples = Ids(sampleIDs), schemes = Ids(schemeIDs) });
        }

        /// <summary>
        /// The tests of the samples that the batch holds (BatchObjects, kept in labuser).
        /// </summary>
        public List<Test> GetTestsByBatchID(long batchID, DbTransaction dbTransaction = null)
        {
            return Query<Test>("SELECT * FROM Test WHERE SampleID IN (SELECT SampleID FROM labuser.BatchObjects WHERE BatchID = @batchID)", new { batchID }, dbTransaction, "labuser");
        }

        /// <summary>
        /// Inserts each &lt;Test&gt; of the batch as a new test and returns them as stored.
        /// </summary>
        public List<Test> CreateAndGetTests(string xml)
        {
            return InTransaction(transaction => ReadFields(xml, "Test").Select(fields =>
            {
                fields.Remove("TestID");
                return AddFields(fields, transaction);
            }).ToList(), null);
        }

        /// <summary>
        /// Saves the &lt;Tests&gt; batch as ProcessManyTestXML does, then creates the missing
        /// results of the stored tests from their suites' elements (see ResultRepository), stamped
        /// CreatedBy resultCreateFrom when it is given. Returns the stored tests.
        /// </summary>
        public List<Test> CreateTestsAndResults(string xml, string resultCreateFrom)
        {
            return InTransaction(transaction =>
            {
                List<Test> tests = ProcessXML(xml, transaction);
                new ResultRepository(databaseName).CreateResults("t.TestID IN @ids", new { ids = tests.Select(t => t.TestID).ToList() },
                    string.IsNullOrEmpty(resultCreateFrom) ? null : resultCreateFrom, transaction);
                return tests;
            }, null);
        }

        /// <summary>
        /// Each record of the batch updates the fields it holds in the test of its TestID; returns
        /// those tests as stored.
        /// </summary>
        public List<Test> UpdateTestsXML(string xml)
        {
            return InTransaction(transaction => ReadFields(xml).Select(fields =>
            {
                UpdateFields(fields, "TestID", transaction);
                return GetOne(ConvertText(fields["TestID"], typeof(int)), transaction);
            }).ToList(), null);
        }

        internal Test AddFields(Dictionary<string, string> fields, DbTransaction dbTransaction)
        {
            Test test = Build(fields);
            Add(test, dbTransaction);
            return test;
        }

        public List<Test> ProcessManyTestXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
