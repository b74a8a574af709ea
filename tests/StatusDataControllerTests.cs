/*
 * Checks StatusDataController's lookups by location and by status type. The constructor inserts
 * statuses with explicit StatusIDs 3, 2 and 5, and the assertions expect those same IDs back.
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
    public class StatusDataControllerTests
    {
        private readonly StatusDataController statuses = new StatusDataController();

        public StatusDataControllerTests()
        {
            Database.Fresh();
            // Location 7 holds statuses 3 and 2, inserted in that order. Types 1 and 2 are spread
            // across the rows.
            statuses.InsertMany(new List<Status>
            {
                new Status { StatusID = 3, LocationID = 7, StatusTypeID = 1 },
                new Status { StatusID = 2, LocationID = 7, StatusTypeID = 2 },
                new Status { StatusID = 5, LocationID = 8, StatusTypeID = 1 }
            });
        }

        [Fact]
        public void GetStatusByLocationIDGivesTheLocationsFirstStatus()
        {
            // The row with StatusID 3 was inserted first, yet 2 is expected, so the result is not
            // taken in insert order. Location 9 has no status and gives null.
            Assert.Equal(2, statuses.GetStatusByLocationID(7).StatusID);
            Assert.Null(statuses.GetStatusByLocationID(9));
        }

        [Fact]
        public void GetStatusByStatusTypeIDGivesTheStatusesOfTheType()
        {
            // Statuses 3 and 5 have type 1. Status 2 has type 2.
            Assert.Equal(new[] { 3, 5 }, statuses.GetStatusByStatusTypeID(1).Select(s => s.StatusID));
        }
    }
}
