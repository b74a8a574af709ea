/*
 * Checks that the work order search filters on status through slot 1 of the integer array.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class WorkOrderDataControllerTests
    {
        private readonly WorkOrderDataController controller = new WorkOrderDataController();

        public WorkOrderDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void SearchFiltersTheStatus()
        {
            controller.InsertMany(new List<WorkOrder> { new WorkOrder { StatusID = 1 }, new WorkOrder { StatusID = 2 }, new WorkOrder { StatusID = 1 } });
            var search = Records.EmptySearch();
            search.SearchInts[1] = 1;

            // Status 1 is held by the first and third work orders.
            Assert.Equal(new[] { 1, 3 }, controller.Search(search).Select(w => w.WorkOrderID));
        }
    }
}
