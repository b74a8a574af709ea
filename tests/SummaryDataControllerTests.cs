/*
 * Checks the summary search by date range, narrowed by an optional client list, location and job
 * type list. Also checks the vendor GetMany, which splits its IDs on semicolons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class SummaryDataControllerTests
    {
        public SummaryDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchFiltersByDatesClientsLocationAndJobTypes()
        {
            // Raw SQL fixes the dates. The fourth row, in February, falls outside every search
            // below.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Summary (ClientID, JobCount, JobTypeID, LocationID, SummaryDate) VALUES"
                + " (1, 10, 5, 3, '2024-01-02 00:00:00'), (2, 20, 6, 3, '2024-01-03 00:00:00'), (1, 30, 6, 4, '2024-01-04 00:00:00'), (1, 40, 5, 3, '2024-02-01 00:00:00')");
            var summaries = new SummaryDataController();
            DateTime start = new DateTime(2024, 1, 1), end = new DateTime(2024, 1, 31);

            // An empty client string applies no client filter, so all three January rows come
            // back.
            Assert.Equal(new int?[] { 10, 20, 30 }, summaries.Search(start, end, "").Select(s => s.JobCount));
            // Client 1 keeps the rows with counts 10 and 30.
            Assert.Equal(new int?[] { 10, 30 }, summaries.Search(start, end, "1").Select(s => s.JobCount));
            // Clients 1 and 2 at location 3 keep counts 10 and 20; the count 30 row is dropped
            // because it is at location 4.
            Assert.Equal(new int?[] { 10, 20 }, summaries.Search(start, end, "1,2", 3).Select(s => s.JobCount));
            // With a null client list, location 3 and job type 6 leave only count 20.
            Assert.Equal(new int?[] { 20 }, summaries.Search(start, end, null, 3, "6").Select(s => s.JobCount));
        }
    }

    public class VendorDataControllerTests
    {
        public VendorDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyTakesSemicolonSeparatedIds()
        {
            var vendors = new VendorDataController();
            vendors.InsertMany(new List<Vendor> { new Vendor(), new Vendor(), new Vendor() });

            // The string 3;1 finds vendors 3 and 1, and the IDs are sorted before comparing.
            Assert.Equal(new[] { 1, 3 }, vendors.GetMany("3;1").Select(v => v.VendorID).OrderBy(id => id));
            // An empty string returns an empty list rather than throwing.
            Assert.Empty(vendors.GetMany(""));
        }
    }
}
