/*
 * Checks the job-type lookup by location, and the search that keeps job-type IDs within a range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobTypeDataControllerTests
    {
        public JobTypeDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetOneByLocationFindsTheLocationsJobTypeOrNull()
        {
            var jobTypes = new JobTypeDataController();
            jobTypes.InsertMany(new List<JobType> { new JobType { LocationID = 3 }, new JobType { LocationID = 4 } });

            // The second inserted type, ID 2, has location 4.
            Assert.Equal(2, jobTypes.GetOneByLocationID(4).JobTypeID);
            // No type has location 5, so the lookup returns null.
            Assert.Null(jobTypes.GetOneByLocationID(5));
        }

        [Fact]
        public void SearchKeepsTheJobTypeIdsBetweenMinAndMax()
        {
            var jobTypes = new JobTypeDataController();
            jobTypes.InsertMany(new List<JobType> { new JobType(), new JobType(), new JobType(), new JobType() });
            var search = Records.EmptySearch();

            // The first two search ints act as inclusive lower and upper bounds. Of IDs 1 to 4,
            // bounds of 2 and 3 keep 2 and 3.
            search.SearchInts[0] = 2;
            search.SearchInts[1] = 3;
            Assert.Equal(new[] { 2, 3 }, jobTypes.Search(search).Select(t => t.JobTypeID));
        }
    }
}
