/*
 * Checks the scheme controller against a database that is reset and then seeded with three schemes
 * before every test. Ids 1 to 3 go to "Parent", "Variant" (whose ParentID is 1) and the inactive
 * "Old". The tests read schemes by comma-separated id lists, insert through the XML-processing
 * path, filter by preformed header and active flag, and add or remove a parent's elements on a
 * variant. Every id assertion depends on rows being numbered from 1 in insert order after the
 * reset.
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
    public class SchemeDataControllerTests
    {
        private readonly SchemeDataController schemes = new SchemeDataController();
        private readonly SchemeElementDataController elements = new SchemeElementDataController();

        /// <summary>
        /// xUnit builds a new instance of the class for each fact, so this reset-and-seed runs
        /// before every test and no test sees another's rows.
        /// </summary>
        public SchemeDataControllerTests()
        {
            Database.Fresh();
            schemes.InsertMany(new List<Scheme>
            {
                new Scheme { SchemeName = "Parent", Active = true },
                new Scheme { SchemeName = "Variant", ParentID = 1, Active = true },
                new Scheme { SchemeName = "Old", Active = false }
            });
        }

        [Fact]
        public void ReadsSchemesByIds()
        {
            // The id string has a space after the comma and still matches. The result follows ids
            // 1 and 3, with 2 skipped.
            Assert.Equal(new[] { "Parent", "Old" }, schemes.GetManySchemesBySchemeIDs("1, 3").Select(s => s.SchemeName));
        }

        [Fact]
        public void ProcessManyXmlKeepsTheExternalSystemIdApartFromTheReportedName()
        {
            // SchemeID -1 marks a new row, which becomes id 4 after the three seeded schemes. The
            // assertion checks that ExternalSystemID is stored as given and not replaced by
            // ReportedName.
            schemes.ProcessManySchemeXML(new List<Scheme> { new Scheme { SchemeID = -1, SchemeName = "New", ReportedName = "Shown", ExternalSystemID = "EXT-7" } });

            Assert.Equal("EXT-7", schemes.GetOne(4).ExternalSystemID);
        }

        [Fact]
        public void PreformedHeaderSearchGivesTheHeadersSchemesByActive()
        {
            // Header 4 links schemes 1 and 3, and header 5 links scheme 2, so a search for header
            // 4 must not return "Variant".
            new PreformaDetailSchemeElementDataController().InsertMany(new List<PreformaDetailSchemeElement>
            {
                new PreformaDetailSchemeElement { PreformedheaderID = 4, SchemeID = 1 },
                new PreformaDetailSchemeElement { PreformedheaderID = 4, SchemeID = 3 },
                new PreformaDetailSchemeElement { PreformedheaderID = 5, SchemeID = 2 }
            });
            // SearchInts[0] carries the header id and SearchObjects[0] the active filter; null
            // there keeps both active and inactive schemes.
            var search = new WCFSearchParameter { SearchObjects = new object[] { null }, SearchInts = new int?[] { 4 } };

            Assert.Equal(new[] { "Parent", "Old" }, schemes.GetSchemeByPreformedHeaderIDSearch(search).Select(s => s.SchemeName));
            // False narrows the same search to inactive schemes, leaving only "Old".
            search.SearchObjects[0] = false;
            Assert.Equal(new[] { "Old" }, schemes.GetSchemeByPreformedHeaderIDSearch(search).Select(s => s.SchemeName));
        }

        [Fact]
        public void VariantStructureChangeAddsAndRemovesTheParentsElements()
        {
            // Parent scheme 1 holds Fe and Cu, while variant 2 starts with Fe only.
            elements.InsertMany(new List<SchemeElement>
            {
                new SchemeElement { SchemeID = 1, ElementID = 26, ElementSymbol = "Fe" },
                new SchemeElement { SchemeID = 1, ElementID = 29, ElementSymbol = "Cu" },
                new SchemeElement { SchemeID = 2, ElementID = 26, ElementSymbol = "Fe" }
            });

            // Adding with the list 1, 2 gives the variant Cu without duplicating its Fe and leaves
            // the parent's two rows untouched.
            schemes.UpdateVariantStructureChange(2, new List<int> { 1, 2 }, "Add");
            Assert.Equal(new[] { "Fe", "Cu" }, elements.GetManySchemeElementsBySchemeIDs("2").Select(e => e.ElementSymbol));
            Assert.Equal(2, elements.GetManySchemeElementsBySchemeIDs("1").Count);

            schemes.UpdateVariantStructureChange(2, new List<int> { 1 }, "Remove");
            Assert.Equal(new[] { "Cu" }, elements.GetManySchemeElementsBySchemeIDs("2").Select(e => e.ElementSymbol));
            Assert.Throws<ArgumentException>(() => schemes.UpdateVariantStructureChange(2, new List<int> { 1 }, "Swap"));
        }
    }
}
