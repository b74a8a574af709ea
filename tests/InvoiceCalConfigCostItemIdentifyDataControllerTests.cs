/*
 * Checks the two reads for cost-item identification rows: by detail ID alone, and by detail ID
 * together with location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class InvoiceCalConfigCostItemIdentifyDataControllerTests
    {
        private readonly InvoiceCalConfigCostItemIdentifyDataController controller = new InvoiceCalConfigCostItemIdentifyDataController();

        public InvoiceCalConfigCostItemIdentifyDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetsByDetailAloneAndByDetailAndLocation()
        {
            controller.InsertMany(new List<InvoiceCalConfigCostItemIdentify>
            {
                new InvoiceCalConfigCostItemIdentify { InvoiceCalConfigDetailID = 1, LocationID = 10 },
                new InvoiceCalConfigCostItemIdentify { InvoiceCalConfigDetailID = 1, LocationID = 11 },
                new InvoiceCalConfigCostItemIdentify { InvoiceCalConfigDetailID = 2, LocationID = 10 }
            });

            // Detail 1 owns rows 1 and 2, at locations 10 and 11, and row 3 belongs to detail 2.
            Assert.Equal(new[] { 1, 2 }, controller.GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigDetailID(1).Select(i => i.InvoiceCalConfigCostItemIdentifyID));
            // Adding location 11 narrows detail 1's rows to row 2 only.
            Assert.Equal(new[] { 2 }, controller.GetInvoiceCalConfigCostItemIdentify(1, 11).Select(i => i.InvoiceCalConfigCostItemIdentifyID));
        }
    }
}
