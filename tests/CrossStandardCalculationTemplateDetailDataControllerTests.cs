/*
 * Tests three calls of CrossStandardCalculationTemplateDetailDataController, each on a fresh
 * database made in the constructor: the XML insert, the XML update, and a lookup that matches a
 * named column against an XML list of values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class CrossStandardCalculationTemplateDetailDataControllerTests
    {
        private readonly CrossStandardCalculationTemplateDetailDataController details = new CrossStandardCalculationTemplateDetailDataController();

        public CrossStandardCalculationTemplateDetailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void InsertManyXMLStoresEveryDetailUnderANewKey()
        {
            // The first detail's equation holds an ampersand and its time has an hour set, so the
            // asserts show that XML escaping and the time both survive the round trip. New keys
            // start at 1 in the empty table.
            var stored = details.InsertManyXML(new List<CrossStandardCalculationTemplateDetail>
            {
                new CrossStandardCalculationTemplateDetail { CrossStandardCalculationTemplateID = 4, Equation = "a & b", LastUpdatedOn = new DateTime(2024, 1, 1, 13, 0, 0) },
                new CrossStandardCalculationTemplateDetail { CrossStandardCalculationTemplateID = 4, SchemeID = 2 }
            });

            Assert.Equal(new long[] { 1, 2 }, stored.Select(d => d.CrossStandardCalculationTemplateDetailID));
            Assert.Equal("a & b", stored[0].Equation);
            Assert.Equal(new DateTime(2024, 1, 1, 13, 0, 0), stored[0].LastUpdatedOn);
            Assert.Equal(2, details.GetAll().Count);
        }

        [Fact]
        public void UpdateManyXMLSavesEachDetailByItsKey()
        {
            // InsertMany returns the stored records with keys 1 and 2, and UpdateManyXML uses
            // those keys to find each row.
            var stored = details.InsertMany(new List<CrossStandardCalculationTemplateDetail> { new CrossStandardCalculationTemplateDetail { Equation = "x" }, new CrossStandardCalculationTemplateDetail { Equation = "y" } });
            stored[0].Equation = "x2";
            stored[1].SchemeID = 9;

            details.UpdateManyXML(stored);

            // The first row's SchemeID stays empty, so its string ends with the colon alone,
            // "x2:"; the second row reads "y:9".
            Assert.Equal(new[] { "x2:", "y:9" }, details.GetAll().Select(d => d.Equation + ":" + d.SchemeID));
        }

        [Fact]
        public void GetManyByFieldIDsMatchesTheNamedField()
        {
            details.InsertMany(new List<CrossStandardCalculationTemplateDetail> { new CrossStandardCalculationTemplateDetail { SchemeID = 1 }, new CrossStandardCalculationTemplateDetail { SchemeID = 2 } });

            // The last argument names the column to match against the values in the XML list built
            // by Global.XMLStringBuilder, so the value 2 finds only the detail whose SchemeID is
            // 2, which has key 2.
            var found = details.GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(Global.XMLStringBuilder("IDs", "SchemeID", new List<string> { "2" }), "SchemeID");

            Assert.Equal(new long[] { 2 }, found.Select(d => d.CrossStandardCalculationTemplateDetailID));
        }
    }
}
