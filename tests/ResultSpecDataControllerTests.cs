/*
 * Checks the result spec controller: matching listed values of a named field, and searching specs
 * by the sample of the result they belong to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ResultSpecDataControllerTests
    {
        [Fact]
        public void ByFieldMatchesTheListedValues()
        {
            Database.Fresh();
            var specs = new ResultSpecDataController();
            specs.InsertMany(new List<ResultSpec> { new ResultSpec { GroupComment = "a" }, new ResultSpec { GroupComment = "b" } });

            // Here the listed values are GroupComment texts rather than IDs, so only the "b" spec
            // matches.
            Assert.Equal(new[] { "b" }, specs.GetManyResultSpecsByField(Global.XMLStringBuilder("IDs", "GroupComment", new List<string> { "b" }), "GroupComment").Select(s => s.GroupComment));
        }

        [Fact]
        public void SearchBySampleKeepsTheSpecsOfThatSamplesResults()
        {
            Database.Fresh();
            var results = new ResultDataController();
            // The two results sit in samples 5 and 6 of the same job; each spec below is tied to
            // one of them.
            Result ofSample = results.InsertOne(new Result { JobID = 1, SampleID = 5 });
            Result other = results.InsertOne(new Result { JobID = 1, SampleID = 6 });
            var specs = new ResultSpecDataController();
            specs.InsertMany(new List<ResultSpec> { new ResultSpec { ResultID = ofSample.ResultID, GroupComment = "a" }, new ResultSpec { ResultID = other.ResultID, GroupComment = "b" } });
            var search = Records.EmptySearch();
            // Slot 1 of SearchBigInts filters by sample, and specs are reached through their
            // result's SampleID, so only spec "a" of sample 5 is kept.
            search.SearchBigInts[1] = 5;

            Assert.Equal(new[] { "a" }, specs.Search(search).Select(s => s.GroupComment));
        }
    }
}
