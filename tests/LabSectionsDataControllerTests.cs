/*
 * Tests that a lab section is found by the pair of department and location, and that no row is
 * returned when only one of the two matches.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class LabSectionsDataControllerTests
    {
        public LabSectionsDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void FindsTheSectionOfADepartmentAtALocation()
        {
            var sections = new LabSectionsDataController();
            sections.InsertMany(new List<LabSection>
            {
                new LabSection { LabSectionName = "Assay", DepartmentID = 1, LocationID = 1 },
                new LabSection { LabSectionName = "Prep", DepartmentID = 1, LocationID = 2 },
                new LabSection { LabSectionName = "Coal", DepartmentID = 2, LocationID = 2 }
            });

            // Department 1 has sections at locations 1 and 2; the location picks "Prep".
            Assert.Equal("Prep", sections.GetLabSectionByDepartmentIDAndByLocationID(1, 2).LabSectionName);
            // Department 2 exists, but only at location 2, so the pair (2, 1) yields null rather
            // than an error.
            Assert.Null(sections.GetLabSectionByDepartmentIDAndByLocationID(2, 1));
        }
    }
}
