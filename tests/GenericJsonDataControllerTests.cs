/*
 * Checks that the JSON search and JSON query entry points bind whole JSON numbers, both when
 * filtering a table and when passing a query parameter. Each test runs on a database reset by the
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
    public class GenericJsonDataControllerTests
    {
        private readonly GenericJsonDataController json = new GenericJsonDataController();

        public GenericJsonDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void WholeJsonNumbersBindAsIntegers()
        {
            new SampleMMTDataController().InsertMany(new List<SampleMMT> { new SampleMMT { Weight = "7" }, new SampleMMT { Weight = "8" } });

            // The filter gives Weight as the number 7, not the string "7". It must still match the
            // row stored with text "7" and leave out the "8" row.
            string found = json.GenericSearchByJson("SampleMMT", "{\"Weight\":7}");
            Assert.Contains("\"Weight\":\"7\"", found);
            Assert.DoesNotContain("\"Weight\":\"8\"", found);
            // The value 2 read from JSON must come back unquoted in the serialised result, which
            // shows it was bound as a number rather than as text.
            Assert.Equal("[{\"n\":2}]", json.ExecuteQueryByJson("SELECT @n AS n", "{\"n\":2}"));
        }
    }
}
