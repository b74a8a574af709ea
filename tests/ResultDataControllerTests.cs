/*
 * Exercises ResultDataController against a freshly reset database. It covers lookups, bulk insert
 * and update with history, deletion, result creation from scheme elements, reporting and search.
 * Most tests build the same three samples, tests and results through Seed, then compare sorted
 * ResultIDs through Ids. The result-creation tests use SeedSuite instead, whose scheme 7 supplies
 * the elements that new results are made from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ResultDataControllerTests
    {
        private readonly ResultDataController results = new ResultDataController();
        private readonly TestDataController tests = new TestDataController();
        private readonly SampleDataController samples = new SampleDataController();

        public ResultDataControllerTests()
        {
            // xUnit builds a new instance for every test, so this reset and the three controller
            // fields are fresh each time, and no test sees rows that another left behind.
            Database.Fresh();
        }

        /// <summary>
        /// Samples 100, 101 (job 1, categories 13 and 2) and 102 (job 2, category 13), one test
        /// each (1000..1002, suites 7, 8, 7) and one result each: Fe/D1, Cu/D1, Fe/D2.
        /// </summary>
        private List<Result> Seed()
        {
            samples.InsertMany(new List<Sample>
            {
                new Sample { SampleID = 100, JobID = 1, SampleCategoryID = 13 },
                new Sample { SampleID = 101, JobID = 1, SampleCategoryID = 2 },
                new Sample { SampleID = 102, JobID = 2, SampleCategoryID = 13 }
            });
            tests.InsertMany(new List<Test>
            {
                new Test { TestID = 1000, JobID = 1, SampleID = 100, SuiteID = 7 },
                new Test { TestID = 1001, JobID = 1, SampleID = 101, SuiteID = 8 },
                new Test { TestID = 1002, JobID = 2, SampleID = 102, SuiteID = 7 }
            });
            // Only the results are returned, and tests index them by insert order. No ResultID is
            // set, so the database chooses the keys. Only the first result carries an Entry, and
            // its 1.5 serves later as the untouched value.
            return results.InsertMany(new List<Result>
            {
                new Result { JobID = 1, SampleID = 100, TestID = 1000, ElementID = 5, ElementSymbol = "Fe", DigestCode = "D1", LocationID = 3, Entry = 1.5m },
                new Result { JobID = 1, SampleID = 101, TestID = 1001, ElementID = 6, ElementSymbol = "Cu", DigestCode = "D1", LocationID = 3 },
                new Result { JobID = 2, SampleID = 102, TestID = 1002, ElementID = 5, ElementSymbol = "Fe", DigestCode = "D2", LocationID = 3 }
            });
        }

        /// <summary>
        /// Suite 7 has elements Fe (default "1.5", flag 8: not reported) and Cu.
        /// </summary>
        private void SeedSuite()
        {
            var elements = new SchemeElementDataController();
            // Fe has UnitID 1 but ReportedUnitID 2; the creation tests read these back as
            // OriginalUnitID and ReportedUnitID.
            elements.InsertOne(new SchemeElement { SchemeID = 7, ElementID = 5, ElementSymbol = "Fe", DigestCode = "D1", UnitID = 1, ReportedUnitID = 2, DefaultValue = "1.5", Flags = 8, ReportOrder = 1 });
            elements.InsertOne(new SchemeElement { SchemeID = 7, ElementID = 6, ElementSymbol = "Cu", DigestCode = "D1", UnitID = 1, ReportedUnitID = 1, ReportOrder = 2 });
        }

        private static IEnumerable<int> Ids(IEnumerable<Result> list)
        {
            // Sorting makes each comparison independent of the order in which the controller
            // returns rows.
            return list.Select(r => r.ResultID).OrderBy(id => id);
        }

        [Fact]
        public void GetsTheResultOfDigestElementJobLocationAndSample()
        {
            var seeded = Seed();
            Assert.Equal(seeded[0].ResultID, results.GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID("D1", 5, 1, 3, 100).ResultID);
            // All five values must match: changing only the digest to D2 gives null instead of a
            // result.
            Assert.Null(results.GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID("D2", 5, 1, 3, 100));
            // Assert.Throws matches the exact type, so a null digest code must raise Exception
            // itself, not a subclass.
            Assert.Throws<Exception>(() => results.GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID(null, 5, 1, 3, 100));
        }

        [Fact]
        public void GetsResultsForWeighingBySampleAndSymbolLists()
        {
            var seeded = Seed();
            string sampleXml = Global.XMLStringBuilder("Samples", "SampleID", new List<string> { "100", "101" });
            string symbolXml = Global.XMLStringBuilder("Symbols", "ElementSymbol", new List<string> { "Fe" });
            // Samples 100 and 101 carry Fe and Cu, but the symbol list holds only Fe, so only
            // seeded[0] comes back.
            Assert.Equal(new[] { seeded[0].ResultID }, Ids(results.GetResultForWeighing(sampleXml, symbolXml)));
        }

        [Fact]
        public void GetsResultsByJobAndManyJobs()
        {
            var seeded = Seed();
            Assert.Equal(new[] { seeded[0].ResultID, seeded[1].ResultID }, Ids(results.GetResultsByJobID(1)));
            // The job list is a comma-separated string, and jobs 1 and 2 together hold all three
            // results.
            Assert.Equal(3, results.GetResultsByManyJobIDs("1,2").Count);
        }

        [Fact]
        public void BatchesSavedThroughTheirControllersNameTheSamplesAndGiveTheirTestsAndResults()
        {
            var seeded = Seed();
            // The BatchID values below rely on these two batches getting keys 1 and 2, in insert
            // order, from the fresh database.
            new BatchDataController().InsertMany(new List<Batch> { new Batch { Name = "B1" }, new Batch { Name = "B2" } });
            new BatchObjectsDataController().InsertMany(new List<BatchObjects> { new BatchObjects { BatchID = 1, SampleID = 100 }, new BatchObjects { BatchID = 2, SampleID = 100 }, new BatchObjects { BatchID = 1, SampleID = 102 } });

            // Sample 100 is in both batches and gives "B1,B2". Sample 101 is in none and gives an
            // empty string, not null. Sample 102, in job 2, is in B1 only.
            Assert.Equal(new[] { "B1,B2", "", "B1" }, samples.GetManyByJobID(new List<long> { 1, 2 }).OrderBy(s => s.SampleID).Select(s => s.BatchName));
            // Batch 1 holds samples 100 and 102, whose tests are 1000 and 1002.
            Assert.Equal(new int?[] { 1000, 1002 }, tests.GetTestsByBatchID(1).Select(t => t.TestID).OrderBy(id => id));
            // Batch 2 holds only sample 100, whose one result is seeded[0].
            Assert.Equal(new[] { seeded[0].ResultID }, Ids(results.GetResultsByBatchID(2)));
        }

        [Fact]
        public void GetsResultsOfAJobsSampleCategory()
        {
            var seeded = Seed();
            // Job 1 has samples in categories 13 and 2, and sample 102 is in category 13 but in
            // job 2, so only sample 100's result matches both filters.
            Assert.Equal(new[] { seeded[0].ResultID }, Ids(results.GetResultsByJobIDAndSampleCategoryID(1, 13)));
        }

        [Fact]
        public void GetsResultsByTestAndSampleOrSymbol()
        {
            var seeded = Seed();
            Assert.Equal(new[] { seeded[1].ResultID }, Ids(results.GetResultByTestIDSampleID(1001, 101)));
            // Test 1001 belongs to sample 101, so pairing it with 100 matches nothing and returns
            // an empty list rather than null.
            Assert.Empty(results.GetResultByTestIDSampleID(1001, 100));
            Assert.Equal(new[] { seeded[2].ResultID }, Ids(results.GetResultByTestIDElementSymbol(1002, "Fe")));
        }

        [Fact]
        public void GetsResultsByIdLists()
        {
            var seeded = Seed();
            // The list "100, 102" has a space after the comma and still matches both samples.
            Assert.Equal(new[] { seeded[0].ResultID, seeded[2].ResultID }, Ids(results.GetResultsBySampleIDs("100, 102")));
            Assert.Equal(new[] { seeded[1].ResultID }, Ids(results.GetResultsByTestIDs("1001")));
            // The result IDs are joined from the seeded keys because the database chose them.
            Assert.Equal(new[] { seeded[0].ResultID, seeded[1].ResultID }, Ids(results.GetResultsByResultIDs(seeded[0].ResultID + "," + seeded[1].ResultID)));
            Assert.Equal(new[] { seeded[1].ResultID }, Ids(results.GetResultBySampleID(101)));
        }

        [Fact]
        public void GetsResultsBySamplesSuitesAndSymbols()
        {
            var seeded = Seed();
            // Suite 7 covers tests 1000 and 1002, of samples 100 and 102. Both of their results
            // are Fe, so the Cu in the list adds nothing, and sample 101's Cu result sits under
            // suite 8.
            Assert.Equal(new[] { seeded[0].ResultID, seeded[2].ResultID }, Ids(results.GetResultsBySampleIDsAndSuiteIDsAndElementSymbols("100,101,102", "7", "Fe,Cu")));
            // Suite 8 holds only a Cu result, so asking for Fe finds nothing.
            Assert.Empty(results.GetResultsBySampleIDsAndSuiteIDsAndElementSymbols("100,101,102", "8", "Fe"));
        }

        [Fact]
        public void InsertManyXmlInsertsNewAndUpdatesOldWithHistory()
        {
            var seeded = Seed();
            seeded[0].FormatedEntry = "2.5";
            seeded[0].Entry = 2.5m;
            // added has no ResultID and is not in the list of existing IDs below, so it is
            // inserted; seeded[0] is in that list, so it is updated.
            var added = new Result { JobID = 3, SampleID = 103, ElementID = 5, ElementSymbol = "Fe", DigestCode = "D3", OriginalUnitID = 4, Entry = 7m, FormatedEntry = "7" };

            // The second argument names the results that already exist, and 55 is the audit ID the
            // history rows must carry.
            results.InsertManyXML(new List<Result> { seeded[0], added }, new List<long> { seeded[0].ResultID }, 55);

            Assert.Equal(2.5m, results.GetOne(seeded[0].ResultID).Entry);
            Result stored = results.GetResultsByJobID(3).Single();
            Assert.Equal(4, stored.OriginalUnitID);
            Assert.Equal("7", stored.FormatedEntry);
            // The new result has exactly one history row, recording audit 55 and its Entry of 7;
            // the updated result also has exactly one.
            var history = new ResultHistoryDataController().GetResultHistoryByResultID(stored.ResultID).Single();
            Assert.Equal(55, history.AuditID);
            Assert.Equal(7m, history.Entry);
            Assert.Single(new ResultHistoryDataController().GetResultHistoryByResultID(seeded[0].ResultID));
        }

        [Fact]
        public void InsertManyXmlOfNothingDoesNothing()
        {
            // An empty list and null are both accepted without throwing, and the store stays
            // empty.
            results.InsertManyXML(new List<Result>());
            results.InsertManyXML(null);
            Assert.Empty(results.GetAll());
        }

        [Fact]
        public void UpdateManyXmlChangesTheFieldsItCarriesAndWritesDeltas()
        {
            var seeded = Seed();
            seeded[0].Entry = 4m;
            seeded[0].FormatedEntry = "4";
            // The stored DigestCode stays D1 below while Entry and OriginalUnitID change, so this
            // method writes only some of the fields it is given.
            seeded[0].DigestCode = "ignored";
            seeded[0].OriginalUnitID = 3;
            seeded[0].RepUnitID = null;

            // The returned string holds the audit ID 77 as an AuditID element.
            string sent = results.UpdateManyXML(new List<Result> { seeded[0] }, "Job", 1, "f.csv", 77);

            Assert.Contains("<AuditID>77</AuditID>", sent);
            Result stored = results.GetOne(seeded[0].ResultID);
            Assert.Equal(4m, stored.Entry);
            Assert.Equal("D1", stored.DigestCode);
            Assert.Equal(3, stored.OriginalUnitID);
            Assert.Equal(77, new ResultHistoryDataController().GetResultHistoryByResultID(seeded[0].ResultID).Single().AuditID);
            // An empty list returns an empty string rather than null; the other arguments have
            // defaults.
            Assert.Equal("", results.UpdateManyXML(new List<Result>()));
        }

        [Fact]
        public void UpdateManyXmlInTheCallersTransactionRollsBackWithIt()
        {
            var seeded = Seed();
            seeded[0].Entry = 4m;

            // Execute gets null as its first argument, and the callback throws after the update.
            // The entry therefore stays at Seed's 1.5 and no history row is left, so the update
            // must roll back with the caller's transaction.
            Assert.Throws<InvalidOperationException>(() => DatabaseTransactionDataController.Execute<string>(null, (data, transaction) =>
            {
                results.UpdateManyXML(new List<Result> { seeded[0] }, "Job", 1, "f.csv", 77, dbTransaction: transaction);
                throw new InvalidOperationException("roll back");
            }));

            Assert.Equal(1.5m, results.GetOne(seeded[0].ResultID).Entry);
            Assert.Empty(new ResultHistoryDataController().GetAll());
        }

        [Fact]
        public void UpdateResultXmlBalanceSetsEntryFlagsAndStamp()
        {
            var seeded = Seed();
            seeded[1].Entry = 9m;
            seeded[1].FormatedEntry = "9";
            seeded[1].Flags = 4;
            seeded[1].LastUpdatedBy = "bal";
            results.UpdateResultXMLBalance(new List<Result> { seeded[1] });
            Result stored = results.GetOne(seeded[1].ResultID);
            Assert.Equal(new object[] { 9m, "9", 4, "bal", "Cu" }, new object[] { stored.Entry, stored.FormatedEntry, stored.Flags, stored.LastUpdatedBy, stored.ElementSymbol });
            // A null list throws NullReferenceException, unlike InsertManyXML, which accepts null.
            Assert.Throws<NullReferenceException>(() => results.UpdateResultXMLBalance(null));
        }

        [Fact]
        public void UpdateResultXmlValueOnIntegrationUpdatesAndQueuesTheResults()
        {
            var seeded = Seed();
            seeded[2].Entry = 3m;
            // Besides updating, the call queues one record for the result in the Oblavan database.
            // That record belongs to "Result", is not yet IsIxverented, and holds the result as
            // XML in which Entry 3 appears as <Entry>3</Entry>.
            results.UpdateResultXMLValueOnIntergration(new List<Result> { seeded[2] });
            Assert.Equal(3m, results.GetOne(seeded[2].ResultID).Entry);
            var queued = new OblavanIxverentionRepository("Oblavan").GetAllFromOblavanIxverention().Single();
            Assert.Equal(seeded[2].ResultID, queued.ResultID);
            Assert.Equal("Result", queued.BelongsTo);
            Assert.False(queued.IsIxverented);
            Assert.Contains("<Entry>3</Entry>", queued.ObjectXML);
        }

        [Fact]
        public void UpdateResultXmlStatusSetsOrClearsTheStatus()
        {
            var seeded = Seed();
            seeded[0].StatusID = 6;
            // The second result first gets status 2 through UpdateOne, so sending a null StatusID
            // afterwards shows that null clears a stored value instead of leaving it in place.
            results.UpdateOne(new Result { ResultID = seeded[1].ResultID, JobID = 1, StatusID = 2 });
            seeded[1].StatusID = null;
            results.UpdateResultXMLStatus(new List<Result> { seeded[0], seeded[1] });
            Assert.Equal(6, results.GetOne(seeded[0].ResultID).StatusID);
            Assert.Null(results.GetOne(seeded[1].ResultID).StatusID);
        }

        [Fact]
        public void DeletesResultsByElementAndSampleXml()
        {
            var seeded = Seed();
            results.DeleteResultByElementIDXML(Global.XMLStringBuilder("Elements", "ElementID", new List<string> { "6" }));
            // Deleting element 6 removes only the Cu result; deleting sample 102 then removes its
            // Fe result, which leaves seeded[0].
            Assert.Equal(new[] { seeded[0].ResultID, seeded[2].ResultID }, Ids(results.GetAll()));
            results.DeleteResultBySampleIDXML(Global.XMLStringBuilder("Samples", "SampleID", new List<string> { "102" }));
            Assert.Equal(new[] { seeded[0].ResultID }, Ids(results.GetAll()));
        }

        [Fact]
        public void DeletesResultsByIdsSampleAndElement()
        {
            var seeded = Seed();
            results.DeleteResultByIDs(new List<long> { seeded[0].ResultID });
            // With 2 as the second number, the delete for sample 101 removes nothing and the count
            // stays 2. With 1 it removes seeded[1], and the element 5 delete with 2 then removes
            // seeded[2], the job 2 result.
            results.DeleteResultBySampleID(101, 2);
            Assert.Equal(2, results.GetAll().Count);
            results.DeleteResultBySampleID(101, 1);
            results.DeleteResultByElementID(5, 2);
            Assert.Empty(results.GetAll());
            // An empty ID list is accepted without throwing.
            results.DeleteResultByIDs(new List<long>());
        }

        [Fact]
        public void InsertJobStandardEntriesCreatesTheResultsOfTheSamplesTests()
        {
            SeedSuite();
            // Sample 400 has no results yet. Its test under suite 7 is the source of the results
            // created below, and its CreatedBy "lab" is copied onto them.
            tests.InsertOne(new Test { TestID = 1, JobID = 4, SampleID = 400, SuiteID = 7, CreatedBy = "lab" });
            results.InsertJobStandardEntriesXML(Global.XMLStringBuilder("Samples", "SampleID", new List<string> { "400" }));
            var created = results.GetResultBySampleID(400).OrderBy(r => r.ReportOrder).ToList();
            Assert.Equal(new[] { "Fe", "Cu" }, created.Select(r => r.ElementSymbol));
            // Fe's string default "1.5" becomes both the decimal Entry and FormatedEntry.
            Assert.Equal(1.5m, created[0].Entry);
            Assert.Equal("1.5", created[0].FormatedEntry);
            Assert.Equal(new int?[] { 1, 2 }, new[] { created[0].OriginalUnitID, created[0].ReportedUnitID });
            Assert.Equal("lab", created[0].CreatedBy);
            // Running the same insert again still leaves two results, so existing results of the
            // sample are not duplicated.
            results.InsertJobStandardEntriesXML(Global.XMLStringBuilder("Samples", "SampleID", new List<string> { "400" }));
            Assert.Equal(2, results.GetAll().Count);
        }

        [Fact]
        public void CreateAndGetResultsCreatesMissingResultsOfTheTests()
        {
            SeedSuite();
            tests.InsertMany(new List<Test> { new Test { TestID = 1, JobID = 4, SampleID = 400, SuiteID = 7 }, new Test { TestID = 2, JobID = 4, SampleID = 401, SuiteID = 7 } });
            // Fe already exists for test 1, so CreateAndGetResults adds only Cu and returns both.
            // Test 2, of sample 401, is not in the ID list "1" and gets nothing.
            results.InsertOne(new Result { JobID = 4, SampleID = 400, TestID = 1, ElementSymbol = "Fe", DigestCode = "D1" });
            var got = results.CreateAndGetResults("1");
            Assert.Equal(new[] { "Cu", "Fe" }, got.Select(r => r.ElementSymbol).OrderBy(s => s));
            Assert.Equal(2, results.GetAll().Count);
        }

        [Fact]
        public void CreateJobResultsCreatesResultsWithHistory()
        {
            SeedSuite();
            tests.InsertOne(new Test { TestID = 1, JobID = 4, SampleID = 400, SuiteID = 7 });
            results.CreateJobResults(4, 31);
            var created = results.GetResultsByJobID(4);
            Assert.Equal(2, created.Count);
            // 31 is the audit ID that every created result's history must carry; the history is
            // fetched with GetOne on each ResultID.
            Assert.All(created, r => Assert.Equal(31, new ResultHistoryDataController().GetOne(r.ResultID).AuditID));
        }

        [Fact]
        public void CreateJobTestsAndResultsInsertsTheTestsOfTheJob()
        {
            SeedSuite();
            string xml = "<Tests><Test><SampleID>400</SampleID><SuiteID>7</SuiteID><JobID>99</JobID></Test></Tests>";
            // The XML names JobID 99, yet the test is found below under job 4, the first argument.
            // The created test then gets two results, one for each of suite 7's elements.
            results.CreateJobTestsAndResultsWithTestInfoXML(4, xml, 8);
            Test test = tests.GetTestByJobID(4).Single();
            Assert.Equal(400, test.SampleID);
            Assert.Equal(2, results.GetResultsByTestIDs(test.TestID.ToString()).Count);
        }

        [Fact]
        public void ResultInstrumentUpdateXmlReadsTheFileAndReturnsFalse()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<Results><Result><Symbol>Fe</Symbol></Result></Results>");
            // The file is read from disk: an existing file with one result returns false, and a
            // path that does not exist throws FileNotFoundException.
            Assert.False(results.ResultInstrumentUpdateXML(new Dictionary<string, string>(), file, 1, 0, 1, 1));
            Assert.Throws<FileNotFoundException>(() => results.ResultInstrumentUpdateXML(new Dictionary<string, string>(), file + ".none", 1, 0, 1, 1));
        }

        [Fact]
        public void GetsResultsOfTheSamplesMappedToAClient()
        {
            var seeded = Seed();
            var mappings = new ClientMappingRepository("Oblavan");
            mappings.Add(new ClientMapping { ClientID = 5, BelongsTo = "Sample", RecordID = 101 });
            mappings.Add(new ClientMapping { ClientID = 5, BelongsTo = "Job", RecordID = 100 });
            // Only the mapping whose BelongsTo is "Sample" counts. The Job mapping's RecordID 100
            // equals sample 100's ID but is ignored, so only sample 101's result is returned.
            Assert.Equal(new[] { seeded[1].ResultID }, Ids(results.GetResultsByClientMappingSamples(5)));
            // Client 0 throws a plain Exception, of that exact type.
            Assert.Throws<Exception>(() => results.GetResultsByClientMappingSamples(0));
        }

        [Fact]
        public void ResultReportInsertXmlReplacesTheJobsReportedResults()
        {
            var seeded = Seed();
            var reporting = new ResultReportingRepository("Oblavan");
            results.ResultReportInsertXML(Global.XMLStringBuilder("Results", "ResultID", new List<string> { seeded[0].ResultID.ToString(), seeded[2].ResultID.ToString() }), 1);
            results.ResultReportInsertXML(Global.XMLStringBuilder("Results", "ResultID", new List<string> { seeded[1].ResultID.ToString() }), 1);
            var rows = reporting.GetAllFromResultReporting();
            // The second insert for job 1 replaces the rows of the first, so only seeded[1]
            // remains, even though seeded[2], of job 2, was sent in the first call. Each row also
            // carries the result's sample, 101 here.
            Assert.Equal(new int?[] { seeded[1].ResultID }, rows.Select(r => r.ResultID));
            Assert.Equal(101, rows[0].SampleID);
        }

        [Fact]
        public void ResultReportInsertReportsTheJobsResultsOfTheCategories()
        {
            var seeded = Seed();
            // With an empty third argument, only category 13 of job 1 is reported, giving
            // seeded[0]; adding "2" also takes sample 101 of category 2, giving two rows.
            results.ResultReportInsert(1, 13, "");
            Assert.Equal(new int?[] { seeded[0].ResultID }, new ResultReportingRepository("Oblavan").GetAllFromResultReporting().Select(r => r.ResultID));
            results.ResultReportInsert(1, 13, "2");
            Assert.Equal(2, new ResultReportingRepository("Oblavan").GetAllFromResultReporting().Count);
        }

        [Fact]
        public void CreateResultsForTestsMapsElementsAndFlags()
        {
            SeedSuite();
            var units = new UnitDataController();
            units.InsertOne(new Unit { UnitID = 1, UnitName = "ppm" });
            // Unit 2, named TBD, is Fe's reported unit.
            units.InsertOne(new Unit { UnitID = 2, UnitName = "TBD" });
            var test = new Test { TestID = 12, JobID = 4, SampleID = 400, SuiteID = 7, LocationID = 2 };

            // The second test's suite 99 has no scheme elements and adds nothing, so the two
            // results come only from suite 7's Fe and Cu.
            var created = results.CreateResultsForTests(new List<Test> { test, new Test { TestID = 13, SuiteID = 99 } });

            Assert.Equal(2, created.Count);
            Result fe = created.Single(r => r.ElementSymbol == "Fe");
            // Fe, whose scheme flag is 8 and whose reported unit is TBD, ends with flags 2 | 256 =
            // 258 and reported text NR; Cu, with neither, gets 0.
            Assert.Equal(2 | 256, fe.Flags);
            Assert.Equal("NR", fe.RepFormatedEntry);
            Assert.Equal(1.5m, fe.Entry);
            Assert.Equal(0, created.Single(r => r.ElementSymbol == "Cu").Flags);
            // The results are stored as well as returned, because the lookup by test 12 and sample
            // 400 finds both.
            Assert.Equal(2, results.GetResultByTestIDSampleID(12, 400).Count);
        }

        [Fact]
        public void SearchFiltersTheListsTheBatchTheJobNameAndTheWhereIds()
        {
            Seed();
            // Jobs named Coal and Iron let the job-name filter below pick out job 2.
            new JobDataController().InsertMany(new List<Job> { new Job { JobID = 1, JobName = "Coal" }, new Job { JobID = 2, JobName = "Iron" } });
            new BatchObjectsDataController().InsertOne(new BatchObjects { BatchID = 9, SampleID = 101 });
            // Each assertion sets one slot of the empty search and clears it before the next, so
            // the filters never combine.
            var search = Records.EmptySearch();

            search.SearchStrings[2] = "100,102";
            // Slot 2 of SearchStrings takes sample IDs and matches the results of 100 and 102.
            // Result keys 1 to 3 follow from Seed's insert order in the fresh database.
            Assert.Equal(new[] { 1, 3 }, results.Search(search).Select(r => r.ResultID));
            search.SearchStrings[2] = null;
            search.SearchStrings[0] = "9";
            // Slot 0 takes a batch ID: batch 9 holds sample 101, whose result has key 2.
            Assert.Equal(new[] { 2 }, results.Search(search).Select(r => r.ResultID));
            search.SearchStrings[0] = null;
            search.SearchStrings[3] = "Iron";
            // Slot 3 matches a job name: Iron is job 2, whose only result has key 3.
            Assert.Equal(new[] { 3 }, results.Search(search).Select(r => r.ResultID));
            search.SearchStrings[3] = null;
            search.SearchBigInts[0] = 2;
            search.SearchInts[3] = (int)WCFSearchParameter.Opcodes.GreaterThanInclusive;
            // The value 2 with the GreaterThanInclusive opcode keeps keys 2 and 3.
            Assert.Equal(new[] { 2, 3 }, results.Search(search).Select(r => r.ResultID));
        }

        [Fact]
        public void CreateResultsForTestsTakesAnElementWithoutAReportedUnit()
        {
            // This element has no ReportedUnitID, Flags or ReportOrder, and no Unit rows exist,
            // yet one Fe result is still created.
            new SchemeElementDataController().InsertOne(new SchemeElement { SchemeID = 7, ElementID = 5, ElementSymbol = "Fe", DigestCode = "D1", UnitID = 1 });

            var created = results.CreateResultsForTests(new List<Test> { new Test { TestID = 12, JobID = 4, SampleID = 400, SuiteID = 7, LocationID = 2 } });

            Assert.Equal("Fe", created.Single().ElementSymbol);
        }
    }
}
