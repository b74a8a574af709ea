/*
 * Tests caveat lookups by caveat id and by reporting template. The constructor stores caveats C1
 * to C3 under keys 1 to 3 before every test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class CaveatDataControllerTests
    {
        private readonly CaveatDataController caveats = new CaveatDataController();

        public CaveatDataControllerTests()
        {
            Database.Fresh();
            caveats.InsertMany(new List<Caveat> { new Caveat { CaveatCode = "C1" }, new Caveat { CaveatCode = "C2" }, new Caveat { CaveatCode = "C3" } });
        }

        [Fact]
        public void GetCaveatsByCaveatIDsReturnsTheListedCaveats()
        {
            Assert.Equal(new[] { "C1", "C3" }, caveats.GetCaveatsByCaveatIDs(new List<int> { 1, 3 }).Select(c => c.CaveatCode));
            // An empty id list yields an empty result, not an error.
            Assert.Empty(caveats.GetCaveatsByCaveatIDs(new List<int>()));
        }

        [Fact]
        public void GetCaveatsByReportingTemplateIDsFollowsTheTemplatesCaveatLinks()
        {
            // The links are written as raw SQL with text RecordIDs. The third row uses RecordID 5
            // under "Job", which shows that BelongsTo must also be "ReportingTemplate".
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO ObjectToCaveat (ObjectToCaveatID, BelongsTo, RecordID, CaveatID)"
                + " VALUES (1, 'ReportingTemplate', '5', 2), (2, 'ReportingTemplate', '6', 3), (3, 'Job', '5', 1)");

            Assert.Equal(new[] { "C2" }, caveats.GetCaveatsByReportingTemplateIDs(new List<int> { 5 }).Select(c => c.CaveatCode));
            // Template 5 links only to caveat 2, and adding template 6 brings in caveat 3; the Job
            // link to caveat 1 is never returned.
            Assert.Equal(new[] { "C2", "C3" }, caveats.GetCaveatsByReportingTemplateIDs(new List<int> { 5, 6 }).Select(c => c.CaveatCode));
        }
    }
}
