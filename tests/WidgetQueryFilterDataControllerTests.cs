/*
 * Checks that a widget's query filters come back with the user's saved value in place of the
 * default, when a value is saved for that user and business unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class WidgetQueryFilterDataControllerTests
    {
        private readonly WidgetQueryFilterDataController controller = new WidgetQueryFilterDataController();

        public WidgetQueryFilterDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetByWidgetIDWithDataTakesTheUsersSavedValues()
        {
            // Widget 1 has the filters Client (1) and Status (2), and widget 2 has its own Client
            // filter (3).
            controller.InsertMany(new List<WidgetQueryFilter>
            {
                new WidgetQueryFilter { WidgetID = 1, FilterName = "Client", FilterValue = "all" },
                new WidgetQueryFilter { WidgetID = 1, FilterName = "Status", FilterValue = "open" },
                new WidgetQueryFilter { WidgetID = 2, FilterName = "Client", FilterValue = "all" }
            });
            // Filter 1 has a value for ann in AU; filter 2 has values only for ann in NZ and for
            // bob in AU.
            new WidgetFilterUserDataController().InsertMany(new List<WidgetFilterUser>
            {
                new WidgetFilterUser { WidgetQueryFilterID = 1, UserName = "ann", BusinessUnitCode = "AU", FilterValue = "Acme" },
                new WidgetFilterUser { WidgetQueryFilterID = 2, UserName = "ann", BusinessUnitCode = "NZ", FilterValue = "closed" },
                new WidgetFilterUser { WidgetQueryFilterID = 2, UserName = "bob", BusinessUnitCode = "AU", FilterValue = "closed" }
            });

            var filters = controller.GetByWidgetIDWithData(1, "ann", "AU");

            // Client takes ann's AU value, Acme. Status keeps its default, open, because none of
            // its saved values matches both ann and AU. Widget 2's filter is left out.
            Assert.Equal(new[] { "Client=Acme", "Status=open" }, filters.Select(f => f.FilterName + "=" + f.FilterValue));
        }
    }
}
