/*
 * Checks that report event items can be fetched by an XML list of ids, matched against the field
 * chosen by ReportEventItemGetMany.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ReportEventItemDataControllerTests
    {
        [Fact]
        public void ManyByIdsMatchesTheNamedField()
        {
            Database.Fresh();
            var items = new ReportEventItemDataController();
            items.InsertMany(new List<ReportEventItem> { new ReportEventItem { ReportEventID = 5 }, new ReportEventItem { ReportEventID = 6 } });

            // Matching 6 on ReportEventID picks the second item inserted into the fresh database,
            // which has id 2.
            Assert.Equal(new[] { 2 }, items.GetManyByIDs(Global.XMLStringBuilder("IDs", "ID", new List<string> { "6" }), ReportEventItemGetMany.ReportEventID).Select(i => i.ReportEventItemID));
        }
    }
}
