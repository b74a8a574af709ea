/*
 * Checks the test controller's lookups, inserts and result building against a database that is
 * reset before each test, with jobs 1 and 2 already present. Seed adds samples and tests,
 * including test 4, whose JobID differs from its sample's job so that job checks can be told
 * apart. SeedSuite adds scheme 7's two elements, a unit, and two additional units on element 1.
 * The insert tests verify the stored tests together with the results and result units written
 * alongside them, including rollback inside a caller's transaction. GetAssociatedResults is
 * checked to build results without storing any.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class TestDataControllerTests
    {
        private readonly TestDataController tests = new TestDataController();
        private readonly ResultDataController results = new ResultDataController();

        public TestDataControllerTests()
        {
            Database.Fresh();
            new JobDataController().InsertMany(new List<Job> { new Job { JobID = 1, DivisionID = 1 }, new Job { JobID = 2, DivisionID = 1 } });
        }

        /// <summary>
        /// Samples 10, 11 of job 1 and 12 of job 2; tests 1 (sample 10, suite 7), 2 (sample 11,
        /// suite 8), 3 (sample 12, suite 7) and 4 (sample 12 but job 1, suite 8).
        /// </summary>
        private void Seed()
        {
            new SampleDataController().InsertMany(new List<Sample>
            {
                new Sample { SampleID = 10, JobID = 1 }, new Sample { SampleID = 11, JobID = 1 }, new Sample { SampleID = 12, JobID = 2 }
            });
            tests.InsertMany(new List<Test>
            {
                new Test { TestID = 1, JobID = 1, SampleID = 10, SuiteID = 7 },
                new Test { TestID = 2, JobID = 1, SampleID = 11, SuiteID = 8 },
                new Test { TestID = 3, JobID = 2, SampleID = 12, SuiteID = 7 },
                new Test { TestID = 4, JobID = 1, SampleID = 12, SuiteID = 8 }
            });
        }

        /// <summary>
        /// Suite 7: Fe (element 1, with a reporting unit and a limit) and Cu (element 2).
        /// </summary>
        private void SeedSuite()
        {
            var elements = new SchemeElementDataController();
            elements.InsertOne(new SchemeElement { SchemeElementID = 1, SchemeID = 7, ElementSymbol = "Fe", DigestCode = "D", UnitID = 1, ReportedUnitID = 1, DisplayFormat = "0.0" });
            elements.InsertOne(new SchemeElement { SchemeElementID = 2, SchemeID = 7, ElementSymbol = "Cu", DigestCode = "D", UnitID = 1, ReportedUnitID = 1 });
            new UnitDataController().InsertOne(new Unit { UnitID = 1, UnitName = "ppm" });
            new ElementAdditionalUnitDataController().InsertMany(new List<ElementAdditionalUnit>
            {
                new ElementAdditionalUnit { RecordID = 1, UnitID = 5, Flags = 2 | 16, BelongsTo = "SchemeElement" },
                new ElementAdditionalUnit { RecordID = 1, UnitID = 6, Flags = 8, Name = "Limit", BelongsTo = "SchemeElement" }
            });
        }

        /// <summary>
        /// Sorting makes these assertions independent of the order in which the controller returns
        /// rows.
        /// </summary>
        private static IEnumerable<int?> Ids(IEnumerable<Test> list)
        {
            return list.Select(t => t.TestID).OrderBy(id => id);
        }

        [Fact]
        public void GetsTestsByTestIdsInTheirOrder()
        {
            Seed();
            // The result keeps the order of the id string, 3 then 1, so it is not sorted here.
            Assert.Equal(new int?[] { 3, 1 }, tests.GetManyTestsByTestIDs("3,1").Select(t => t.TestID));
        }

        [Fact]
        public void GetsTestsBySamples()
        {
            Seed();
            // Samples 10 and 11 hold tests 1 and 2, and sample 12 holds both 3 and 4 whatever
            // their job.
            Assert.Equal(new int?[] { 1, 2 }, Ids(tests.GetManyTestsBySampleIDs("10,11")));
            Assert.Equal(new int?[] { 3, 4 }, Ids(tests.GetManyTestsBySampleID(12)));
        }

        [Fact]
        public void GetsTestsByJsonSamplesCheckingTheirJob()
        {
            Seed();
            // With null, the job check is off and test 4 on sample 12 is returned.
            Assert.Equal(new int?[] { 1, 3, 4 }, Ids(tests.GetManyTestsByJsonSampleIDs("[10,12]", null)));
            // With true, test 4 drops out because its job 1 differs from sample 12's job 2.
            Assert.Equal(new int?[] { 1, 3 }, Ids(tests.GetManyTestsByJsonSampleIDs("[10,12]", true)));
        }

        [Fact]
        public void GetsTestsBySamplesAndSchemes()
        {
            Seed();
            // Both filters apply: sample 12 with scheme 8 is test 4 only, since test 3 is suite 7.
            Assert.Equal(new int?[] { 4 }, Ids(tests.GetTestsBySampleIDsAndSchemeIDs("12", "8")));
            // Scheme 9 matches nothing, and test 2 on sample 11 is suite 8, so only 1 and 3
            // remain.
            Assert.Equal(new int?[] { 1, 3 }, Ids(tests.GetTestsBySampleIDsAndSchemeIDs("10,11,12", "7,9")));
        }

        [Fact]
        public void GetsTestsByJobAndByJobIdsAsJson()
        {
            Seed();
            // The filter uses the test's own JobID, so test 4, though on sample 12, is not in job
            // 2.
            Assert.Equal(new int?[] { 3 }, Ids(tests.GetTestByJobID(2)));
            Assert.Equal(new int?[] { 1, 2, 3, 4 }, Ids(tests.GetManyTestByJobIDs("{\"jobids\":\"1,2\"}")));
            Assert.Equal(new int?[] { 3 }, Ids(tests.GetManyTestByJobIDs("[2]")));
            Assert.Throws<Exception>(() => tests.GetManyTestByJobIDs(null));
        }

        [Fact]
        public void CreateAndGetTestsInsertsTheTests()
        {
            // No TestIDs are supplied, so the inserted tests get 1 and 2, and the first keeps its
            // suite and status when read back.
            var created = tests.CreateAndGetTests(new List<Test> { new Test { JobID = 1, SampleID = 10, SuiteID = 7, StatusID = 2 }, new Test { JobID = 2, SampleID = 12, SuiteID = 8 } });
            Assert.Equal(new int?[] { 1, 2 }, created.Select(t => t.TestID));
            Assert.Equal(7, tests.GetOne(1).SuiteID);
            Assert.Equal(2, tests.GetOne(1).StatusID);
        }

        [Fact]
        public void InsertTestsAndResultsStoresTestsResultsAndTheirUnits()
        {
            SeedSuite();
            // The supplied TestID 50 is not kept: the returned test carries id 1. Its results are
            // created from suite 7's elements, Cu and Fe.
            var created = tests.InsertTestsAndResults(new List<Test> { new Test { TestID = 50, JobID = 1, SampleID = 10, SuiteID = 7 } });

            int testID = created.Single().TestID.Value;
            Assert.Equal(1, testID);
            var stored = results.GetResultsByTestIDs(testID.ToString());
            Assert.Equal(new[] { "Cu", "Fe" }, stored.Select(r => r.ElementSymbol).OrderBy(s => s));
            int fe = stored.Single(r => r.ElementSymbol == "Fe").ResultID;
            // Both additional units seeded on element 1 land on the Fe result; unit 5, seeded with
            // flags 2 | 16, is expected to be stored with 2.
            var units = new ResultAdditionalUnitDataController().GetAll();
            Assert.Equal(new int?[] { 5, 6 }, units.Select(u => u.UnitID).OrderBy(u => u));
            Assert.All(units, u => Assert.Equal(fe, u.ResultID));
            Assert.Equal(2, units.Single(u => u.UnitID == 5).Flags);
            // An empty list gives an empty result.
            Assert.Empty(tests.InsertTestsAndResults(new List<Test>()));
        }

        [Fact]
        public void InsertTestsAndResultsInTheCallersTransactionRollsBackWithIt()
        {
            SeedSuite();

            // Execute runs the delegate with a transaction, and the exception thrown after the
            // insert propagates out. The empty tables afterwards show that the tests and result
            // units written through the passed transaction were undone.
            Assert.Throws<InvalidOperationException>(() => DatabaseTransactionDataController.Execute<List<Test>>(null, (data, transaction) =>
            {
                tests.InsertTestsAndResults(new List<Test> { new Test { JobID = 1, SampleID = 10, SuiteID = 7 } }, dbTransaction: transaction);
                throw new InvalidOperationException("roll back");
            }));

            Assert.Empty(tests.GetAll());
            Assert.Empty(new ResultAdditionalUnitDataController().GetAll());
        }

        [Fact]
        public void CreateTestsAndResultsCreatesTheSuitesResults()
        {
            SeedSuite();
            // The two results created for suite 7 each carry the given string as CreatedBy.
            var created = tests.CreateTestsAndResults(new List<Test> { new Test { TestID = -1, JobID = 1, SampleID = 10, SuiteID = 7 } }, "Import");
            var stored = results.GetResultsByTestIDs(created.Single().TestID.ToString());
            Assert.Equal(2, stored.Count);
            Assert.All(stored, r => Assert.Equal("Import", r.CreatedBy));
            Assert.Empty(tests.CreateTestsAndResults(new List<Test>(), "Import"));
        }

        [Fact]
        public void GetAssociatedResultsAppliesPreformedAndJobOverrides()
        {
            SeedSuite();
            // Header 3 removes Cu and gives Fe its own display format and reported unit 9.
            new PreformaDetailSchemeElementDataController().InsertMany(new List<PreformaDetailSchemeElement>
            {
                new PreformaDetailSchemeElement { SchemeID = 7, ElementSymbol = "Cu", PreformedheaderID = 3, IsRemoved = true },
                new PreformaDetailSchemeElement { SchemeID = 7, ElementSymbol = "Fe", PreformedheaderID = 3, DisplayFormat = "0.00", RepUnitID = 9, Reported = true }
            });
            // This job-level row for job 1 sets Fe's unit to 4 and its reported format. The
            // asserted RepUnitID of 4 shows it takes precedence over the header's 9.
            new SuiteInclusionExclusionElementDataController().InsertOne(new SuiteInclusionExclusionElement { JobID = 1, SchemeID = 7, ElementSymbol = "Fe", UnitID = 4, ReportedDisplayFormat = "0.000" });
            var test = new Test { TestID = 8, JobID = 1, SampleID = 10, SuiteID = 7, PreFormedHeaderID = 3 };

            // With the header applied only Fe remains, and the test expects its
            // ReportingSettingAdditionalUnitList to be empty.
            var built = tests.GetAssociatedResults(new List<Test> { test }, true);

            Result fe = built.Single();
            Assert.Equal("Fe", fe.ElementSymbol);
            Assert.Equal("0.00", fe.DisplayFormat);
            Assert.Equal("0.000", fe.ReportedFormat);
            Assert.Equal(4, fe.RepUnitID);
            Assert.Empty(fe.ReportingSettingAdditionalUnitList);
            Assert.Equal(2, tests.GetAssociatedResults(new List<Test> { new Test { TestID = 9, JobID = 1, SampleID = 10, SuiteID = 7 } }).Count);
            Assert.Empty(results.GetAll());
        }

        [Fact]
        public void UpdateTestsXmlChangesTheFieldsItCarries()
        {
            Seed();
            // The XML carries only TestID, StatusID and AssignedTo, so fields it omits, such as
            // SuiteID 8, keep their stored values.
            var updated = tests.UpdateTestsXML("<Tests><Test><TestID>2</TestID><StatusID>5</StatusID><AssignedTo>kim</AssignedTo></Test></Tests>");
            Assert.Equal(5, updated.Single().StatusID);
            Test stored = tests.GetOne(2);
            Assert.Equal("kim", stored.AssignedTo);
            Assert.Equal(8, stored.SuiteID);
        }
    }
}
