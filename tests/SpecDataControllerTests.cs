/*
 * Tests the spec controller against three seeded specs that differ in title, header ID and
 * IsFromHeader flag. It covers a lookup by an XML list of field values with an optional condition,
 * an update from a raw XML document, and searches by header IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SpecDataControllerTests
    {
        private readonly SpecDataController specs = new SpecDataController();

        public SpecDataControllerTests()
        {
            Database.Fresh();
        }

        /// <summary>
        /// Coal and Gold come from headers 1 and 3 with the flag set; Iron comes from header 2
        /// without it.
        /// </summary>
        private List<Spec> Save()
        {
            return specs.InsertMany(new List<Spec>
            {
                new Spec { SpecTitle = "Coal", PreFormedHeaderID = 1, IsFromHeader = true },
                new Spec { SpecTitle = "Iron", PreFormedHeaderID = 2, IsFromHeader = false },
                new Spec { SpecTitle = "Gold", PreFormedHeaderID = 3, IsFromHeader = true }
            });
        }

        [Fact]
        public void GetManySpecsByFieldMatchesTheListAndTheExtraFilter()
        {
            Save();
            string titles = Global.XMLStringBuilder("Specs", "SpecTitle", new List<string> { "Coal", "Iron" });

            Assert.Equal(new[] { "Coal", "Iron" }, specs.GetManySpecsByField(titles, "SpecTitle").Select(s => s.SpecTitle));
            Assert.Equal(new[] { "Iron" }, specs.GetManySpecsByField(titles, "SpecTitle", "PreFormedHeaderID=2").Select(s => s.SpecTitle));
        }

        [Fact]
        public void UpdateSpecsXMLSavesTheDocument()
        {
            var saved = Save();

            // The document names the record by SpecID and gives its new title; the method returns
            // the stored records.
            var stored = specs.UpdateSpecsXML("<Specs><Spec><SpecID>" + saved[1].SpecID + "</SpecID><SpecTitle>Steel</SpecTitle><PreFormedHeaderID>2</PreFormedHeaderID></Spec></Specs>");

            Assert.Equal("Steel", stored.Single().SpecTitle);
            Assert.Equal("Steel", specs.GetOne(saved[1].SpecID).SpecTitle);
        }

        [Fact]
        public void GetSpecsByPreformedHeaderIDsSearchFiltersByHeaderAndFlag()
        {
            Save();
            var search = Records.EmptySearch();
            search.SearchStrings[0] = "1,2";

            // Left as EmptySearch sets it, the flag does not narrow the result, so both specs of
            // headers 1 and 2 match.
            Assert.Equal(new[] { "Coal", "Iron" }, specs.GetSpecsByPreformedHeaderIDsSearch(search).Select(s => s.SpecTitle));
            search.SearchObjects[0] = false;
            // A false flag keeps only the spec whose IsFromHeader is false.
            Assert.Equal(new[] { "Iron" }, specs.GetSpecsByPreformedHeaderIDsSearch(search).Select(s => s.SpecTitle));
            // The text overload accepts spaces after the commas and returns only the specs whose
            // IsFromHeader is true, so Iron is left out.
            Assert.Equal(new[] { "Coal", "Gold" }, specs.GetSpecsByPreformedHeaderIDsSearch("1, 2, 3").Select(s => s.SpecTitle));
        }
    }
}
