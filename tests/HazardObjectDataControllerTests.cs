/*
 * Exercises the hazard link controller, where each link ties a HazardID to an owner given by
 * BelongsTo and RecordID. SaveLinks seeds the same four links for every test after the constructor
 * resets the database. The tests then read by job, delete by owner, and search by field through an
 * XML value list with an optional extra condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class HazardObjectDataControllerTests
    {
        private readonly HazardObjectDataController controller = new HazardObjectDataController();

        public HazardObjectDataControllerTests()
        {
            Database.Fresh();
        }

        /// <summary>
        /// Seeds four links. HazardIDs 1 and 4 belong to Job "42", 2 to Job "43", and 3 to Sample
        /// "42". The same RecordID under two owners shows whether BelongsTo is honoured.
        /// </summary>
        private void SaveLinks()
        {
            controller.InsertMany(new List<HazardObject>
            {
                new HazardObject { HazardID = 1, BelongsTo = "Job", RecordID = "42", Severity = "High" },
                new HazardObject { HazardID = 2, BelongsTo = "Job", RecordID = "43", Severity = "Low" },
                new HazardObject { HazardID = 3, BelongsTo = "Sample", RecordID = "42", Severity = "High" },
                new HazardObject { HazardID = 4, BelongsTo = "Job", RecordID = "42", Severity = "Low" }
            });
        }

        [Fact]
        public void GetManyByJobIDReturnsTheJobsLinks()
        {
            SaveLinks();

            // Only Job links with RecordID "42" count. Link 3 shares the RecordID but belongs to
            // Sample, so the result is 1 and 4.
            Assert.Equal(new int?[] { 1, 4 }, controller.GetManyByJobID(42).Select(h => h.HazardID));
        }

        [Fact]
        public void DeleteByBelongsToAndRecordIDRemovesThatOwnersLinks()
        {
            SaveLinks();

            controller.DeleteByBelongsToAndRecordID("Job", "42");

            // Removing Job "42" deletes links 1 and 4. Link 3 survives because its owner is
            // Sample, even though its RecordID matches.
            Assert.Equal(new int?[] { 2, 3 }, controller.GetAll().Select(h => h.HazardID));
        }

        [Fact]
        public void GetManyHazardObjectsByFieldNarrowsByTheExtraParameter()
        {
            SaveLinks();
            // Builds the XML list of values that GetManyHazardObjectsByField matches against the
            // named column.
            string ids = Global.XMLStringBuilder("Root", "RecordID", new List<string> { "42" });

            Assert.Equal(new int?[] { 1, 3, 4 }, controller.GetManyHazardObjectsByField(ids, "RecordID").Select(h => h.HazardID));
            // Matching on RecordID alone ignores BelongsTo and gives 1, 3 and 4. Adding
            // "Severity=High" drops link 4, whose severity is Low.
            Assert.Equal(new int?[] { 1, 3 }, controller.GetManyHazardObjectsByField(ids, "RecordID", "Severity=High").Select(h => h.HazardID));
        }
    }
}
