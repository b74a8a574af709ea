/*
 * Checks StandardDataController's lookups of standards through Result rows, by name or short-name
 * XML lists, and by ID lists. The constructor adds three standards at locations 7 and 8. It then
 * writes Result rows with raw SQL through ILSqlDataController, which tie jobs 100 and 200 to
 * standards and digests. Everything runs after Database.Fresh.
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
    public class StandardDataControllerTests
    {
        private readonly StandardDataController standards = new StandardDataController();

        public StandardDataControllerTests()
        {
            Database.Fresh();
            standards.InsertMany(new List<Standard>
            {
                new Standard { StandardID = 1, LocationID = 7, StandardName = "Iron Ore 1", ShortName = "FE1" },
                new Standard { StandardID = 2, LocationID = 7, StandardName = "Copper", ShortName = "CU" },
                new Standard { StandardID = 3, LocationID = 8, StandardName = "Gold", ShortName = "AU" }
            });
            // Job 100 uses standard 1 once and standard 2 twice, with digests D2 and D1. Job 200
            // uses standard 3 with D1.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Result (ResultID, JobID, StandardID, DigestCode) VALUES (1, 100, 1, 'D1'), (2, 100, 2, 'D2'), (3, 100, 2, 'D1'), (4, 200, 3, 'D1')");
        }

        [Fact]
        public void GetStandardByJobIDGivesTheStandardsOfTheJobsResults()
        {
            // Standard 2 has two Result rows for job 100 but appears once, so the result holds
            // each standard only once.
            Assert.Equal(new[] { 1, 2 }, standards.GetStandardByJobID(100).Select(s => s.StandardID));
        }

        [Fact]
        public void GetStandardByJobIDAndDigestCodeKeepsTheDigest()
        {
            Assert.Equal(new[] { 3 }, standards.GetStandardByJobIDAndDigestCode(200, "D1").Select(s => s.StandardID));
            // Job 100 has no D9 result, so nothing matches.
            Assert.Empty(standards.GetStandardByJobIDAndDigestCode(100, "D9"));
        }

        [Fact]
        public void GetManyByXMLStringMatchesNamesWithOrWithoutSpaces()
        {
            // "IronOre1" does not equal the stored "Iron Ore 1" when called without the second
            // argument.
            Assert.Empty(standards.GetManyByXMLString(Global.XMLStringBuilder("Names", "StandardName", new List<string> { "IronOre1" })));
            // Passing true lets the space-free "IronOre1" match "Iron Ore 1".
            Assert.Equal(new[] { 1 }, standards.GetManyByXMLString(Global.XMLStringBuilder("Names", "StandardName", new List<string> { "IronOre1" }), true).Select(s => s.StandardID));
            // The single-argument call with an empty string must throw Exception.
            Assert.Throws<Exception>(() => standards.GetManyByXMLString(""));
        }

        [Fact]
        public void GetManyStandardsByFieldNameXMLMatchesTheField()
        {
            // The second argument names the column that the listed values are compared with: here
            // ShortName, which matches CU and AU.
            var found = standards.GetManyStandardsByFieldNameXML(Global.XMLStringBuilder("Names", "ShortName", new List<string> { "CU", "AU" }), "ShortName");

            Assert.Equal(new[] { 2, 3 }, found.Select(s => s.StandardID));
        }

        [Fact]
        public void GetLocationsByStandardIDsGivesTheStandardsOfTheIds()
        {
            // IDs are passed as strings. Standards 1 and 3 sit at locations 7 and 8.
            Assert.Equal(new[] { 7, 8 }, standards.GetLocationsByStandardIDs(new List<string> { "1", "3" }).Select(s => s.LocationID));
        }
    }
}
