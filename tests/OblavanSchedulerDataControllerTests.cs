/*
 * Checks that the schedule lookup returns only active schedules when its flag is true and every
 * schedule when it is false.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class OblavanSchedulerDataControllerTests
    {
        public OblavanSchedulerDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetOblavanSchedulesNarrowsToActiveOnlyWhenAsked()
        {
            var schedules = new OblavanSchedulerDataController();
            schedules.InsertMany(new List<OblavanScheduler> { new OblavanScheduler { Active = true }, new OblavanScheduler { Active = false } });

            // One active and one inactive row are stored, so true gives one result and false gives
            // both.
            Assert.Single(schedules.GetOblavanSchedules(true));
            Assert.Equal(2, schedules.GetOblavanSchedules(false).Count);
        }
    }
}
