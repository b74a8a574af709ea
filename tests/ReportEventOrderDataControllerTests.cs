/*
 * Checks the same XML id lookup for report event orders, matched on the ReportEventItemID field
 * selected by the enum member as it is spelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ReportEventOrderDataControllerTests
    {
        [Fact]
        public void ManyByIdsMatchesTheNamedField()
        {
            // The database is reset inside the test itself, since this class has no constructor.
            Database.Fresh();
            var orders = new ReportEventOrderDataController();
            orders.InsertMany(new List<ReportEventOrder> { new ReportEventOrder { ReportEventItemID = 5 }, new ReportEventOrder { ReportEventItemID = 6 } });

            // Value 5 matches the first order inserted into the fresh database, which has id 1.
            Assert.Equal(new[] { 1 }, orders.GetManyByIDs(Global.XMLStringBuilder("IDs", "ID", new List<string> { "5" }), ReportEventOrderGetMany.ReportEVentItemID).Select(i => i.ReportEventOrderID));
        }
    }
}
