/*
 * Checks the result spec limit controller: fetching limits by sample or result IDs, by a named
 * field with an extra filter, or by a sample and spec pair, and deleting by single or many sample
 * and spec pairs. Sample-based calls go through the Result rows seeded with raw SQL in the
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
    public class ResultSpecLimitDataControllerTests
    {
        private readonly ResultSpecLimitDataController limits = new ResultSpecLimitDataController();

        public ResultSpecLimitDataControllerTests()
        {
            Database.Fresh();
            // Raw SQL sets exact IDs: result 1 is in sample 50 and result 2 is in sample 51, both
            // in job 5.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Result (ResultID, SampleID, JobID) VALUES (1, 50, 5), (2, 51, 5)");
            // Result 1 has limits for specs 7 ("a") and 8 ("b"); result 2 has spec 7 ("c").
            limits.InsertMany(new List<ResultSpecLimit>
            {
                new ResultSpecLimit { ResultID = 1, SpecID = 7, Operator1 = "a" }, new ResultSpecLimit { ResultID = 1, SpecID = 8, Operator1 = "b" }, new ResultSpecLimit { ResultID = 2, SpecID = 7, Operator1 = "c" }
            });
        }

        [Fact]
        public void LimitsAreGotByIdsByFieldAndBySampleAndSpec()
        {
            // In SampleID mode the listed IDs are samples: sample 50 leads to result 1 and so to
            // limits "a" and "b".
            Assert.Equal(new[] { "a", "b" }, limits.GetManyByIDs(Global.XMLStringBuilder("IDs", "ID", new List<string> { "50" }), ResultSpecLimitGetMany.SampleID).Select(l => l.Operator1));
            // In ResultID mode, ID 2 matches result 2's single limit "c".
            Assert.Equal(new[] { "c" }, limits.GetManyByIDs(Global.XMLStringBuilder("IDs", "ID", new List<string> { "2" }), ResultSpecLimitGetMany.ResultID).Select(l => l.Operator1));
            // Spec 7 matches "a" and "c"; the "ResultID=1" filter keeps only "a".
            Assert.Equal(new[] { "a" }, limits.GetManyResultSpecLimitsByField(Global.XMLStringBuilder("IDs", "SpecID", new List<string> { "7" }), "SpecID", "ResultID=1").Select(l => l.Operator1));
            // Sample 51 resolves to result 2, and with spec 7 that gives "c".
            Assert.Equal(new[] { "c" }, limits.GetManyResultSpecLimitsBySampleIDAndSpecID(51, 7).Select(l => l.Operator1));
        }

        [Fact]
        public void DeletesBySampleAndSpecRemoveOnlyThosePairs()
        {
            // Removes only the pair of sample 50 (result 1) and spec 7, which is limit "a".
            limits.DeleteResultSpecLimitBySampleIDAndSpecID(50, 7);
            Assert.Equal(new[] { "b", "c" }, limits.GetAll().Select(l => l.Operator1));

            // Each Item names one sample and spec pair; these two pairs cover limits "b" and "c",
            // so nothing remains.
            limits.DeleteResultSpecLimitBySampleIDsAndSpecIDs("<Items><Item><SampleID>50</SampleID><SpecID>8</SpecID></Item><Item><SampleID>51</SampleID><SpecID>7</SpecID></Item></Items>");
            Assert.Empty(limits.GetAll());
        }
    }
}
