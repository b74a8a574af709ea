/*
 * Tests the object XML controller against three seeded rows with distinct locations. It checks the
 * lookup by location, and checks that an XML list of BelongsTo kinds combined with one type ID
 * returns only rows matching both.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ObjectXMLDataControllerTests
    {
        /// <summary>
        /// The controller is shared by the constructor's seeding and both tests.
        /// </summary>
        private readonly ObjectXMLDataController objects = new ObjectXMLDataController();

        public ObjectXMLDataControllerTests()
        {
            Database.Fresh();
            // Both type-1 rows differ in kind; the second Job row has type 2.
            objects.InsertMany(new List<ObjectXML>
            {
                new ObjectXML { BelongsTo = "Job", ObjectXMLTypeID = 1, LocationID = 5, ObjectXMLData = "<a/>" },
                new ObjectXML { BelongsTo = "Sample", ObjectXMLTypeID = 1, LocationID = 6, ObjectXMLData = "<b/>" },
                new ObjectXML { BelongsTo = "Job", ObjectXMLTypeID = 2, LocationID = 7, ObjectXMLData = "<c/>" }
            });
        }

        [Fact]
        public void GetOneByLocationIDFindsTheObjectOfTheLocation()
        {
            // Location 6 belongs only to the Sample row.
            Assert.Equal("<b/>", objects.GetOneByLocationID(6).ObjectXMLData);
        }

        [Fact]
        public void ByBelongsToAndTypeTakesTheListedKindsOfTheOneType()
        {
            // The item element is named BelongsTo, and it lists the kinds to match.
            string kinds = Global.XMLStringBuilder("Kinds", "BelongsTo", new List<string> { "Job", "Sample" });

            // Type 1 excludes the second Job row "<c/>" even though Job is listed.
            var found = objects.GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(kinds, 1);

            // The data is sorted before comparing, so result order does not matter.
            Assert.Equal(new[] { "<a/>", "<b/>" }, found.Select(o => o.ObjectXMLData).OrderBy(d => d));
        }
    }
}
