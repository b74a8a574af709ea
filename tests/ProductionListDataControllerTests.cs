/*
 * Tests the production list query and its filters for location, division, name, client, status,
 * target date and sort order. It also tests the fetch by an XML id list. Three ProductionList rows
 * are inserted with raw SQL before each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ProductionListDataControllerTests
    {
        private readonly ProductionListDataController list = new ProductionListDataController();

        public ProductionListDataControllerTests()
        {
            Database.Fresh();
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO ProductionList (JobID, LocationID, DivisionID, JobName, ClientID, JobStatus, TargetDate) VALUES "
                + "(1, 3, 1, 'Coal A', 10, 'Open', '2024-01-05 00:00:00'), (2, 3, 2, 'Iron B', 11, 'Done', '2024-02-05 00:00:00'), (3, 4, 1, 'Coal C', 10, 'Open', NULL)");
        }

        [Fact]
        public void ProductionListFiltersTheLocationAndTheGivenFilters()
        {
            // Location 3 holds jobs 1 and 2. On the next line, the second argument 2 narrows the
            // result to division 2.
            Assert.Equal(new long[] { 1, 2 }, list.GetProductionList(3, null).Select(p => p.JobID));
            Assert.Equal(new long[] { 2 }, list.GetProductionList(3, 2).Select(p => p.JobID));
            // The name Coal, clients 10 or 12 and status Open together leave job 1 of location 3.
            Assert.Equal(new long[] { 1 }, list.GetProductionList(3, null, "Coal", "10,12", jobStatus: "Open").Select(p => p.JobID));
            // Target dates from 1 February onward keep only job 2, which is dated 5 February.
            Assert.Equal(new long[] { 2 }, list.GetProductionList(3, null, isTargetDate: true, targetDateFrom: new DateTime(2024, 2, 1)).Select(p => p.JobID));
            // Sorting by JobStatus puts Done before Open, so job 2 comes first.
            Assert.Equal(new long[] { 2, 1 }, list.GetProductionList(3, null, sortBy: "JobStatus").Select(p => p.JobID));
        }

        [Fact]
        public void ManyByIdsMatchesTheJobs()
        {
            string xml = Global.XMLStringBuilder("IDs", "JobID", new List<string> { "3" });

            Assert.Equal("Coal C", list.GetManyByIDS(xml, ProductionListGetMany.JobID).Single().JobName);
            // An empty XML string is expected to throw.
            Assert.Throws<Exception>(() => list.GetManyByIDS("", ProductionListGetMany.JobID));
        }
    }
}
