/*
 * Checks the two reads for detail criteria rows: by detail ID alone, and by detail ID together
 * with location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class InvoiceCalConfigDetailCriteriaDataControllerTests
    {
        private readonly InvoiceCalConfigDetailCriteriaDataController controller = new InvoiceCalConfigDetailCriteriaDataController();

        public InvoiceCalConfigDetailCriteriaDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetsByDetailAloneAndByDetailAndLocation()
        {
            controller.InsertMany(new List<InvoiceCalConfigDetailCriteria>
            {
                new InvoiceCalConfigDetailCriteria { InvoiceCalConfigDetailID = 1, LocationID = 10 },
                new InvoiceCalConfigDetailCriteria { InvoiceCalConfigDetailID = 2, LocationID = 10 },
                new InvoiceCalConfigDetailCriteria { InvoiceCalConfigDetailID = 1, LocationID = 11 }
            });

            // Detail 1 owns rows 1 and 3, which are not adjacent, so the read must filter rather
            // than return a leading run of rows.
            Assert.Equal(new[] { 1, 3 }, controller.GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailID(1).Select(c => c.InvoiceCalConfigDetailCriteriaID));
            // Detail 1 at location 10 is row 1 only. Row 2 shares the location but belongs to
            // detail 2.
            Assert.Equal(new[] { 1 }, controller.GetInvoiceCalConfigDetailCritera(1, 10).Select(c => c.InvoiceCalConfigDetailCriteriaID));
        }
    }
}
