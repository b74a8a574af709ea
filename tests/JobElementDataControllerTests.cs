/*
 * Exercises the job-element data controller on a freshly reset database. It covers reading by job
 * and by location, filtering a comma-separated job list by flag bits, picking elements of
 * prioritised jobs, deleting by job and by ID list, the two XML-driven batch operations, and the
 * search slots for element IDs and sign-off. Each test inserts its own rows, so element IDs start
 * at 1 in insert order.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobElementDataControllerTests
    {
        private readonly JobElementDataController elements = new JobElementDataController();

        public JobElementDataControllerTests()
        {
            Database.Fresh();
        }

        /// <summary>
        /// Fills the digest, analysis, element and unit columns with fixed values, so that each
        /// test varies only the job, symbol, location, display order and flags.
        /// </summary>
        private static JobElement Element(long jobID, string symbol, int locationID = 1, int displayOrder = 0, int? flags = null)
        {
            return new JobElement { JobID = jobID, ElementSymbol = symbol, LocationID = locationID, DisplayOrder = displayOrder, Flags = flags, DigestCode = "D1", AnalysisCode = "ICP", ElementID = 1, UnitID = 1 };
        }

        /// <summary>
        /// Joins the symbols with commas, so one string comparison checks both which elements came
        /// back and their order.
        /// </summary>
        private static string Symbols(IEnumerable<JobElement> found)
        {
            return string.Join(",", found.Select(e => e.ElementSymbol));
        }

        [Fact]
        public void ReadsElementsByJobAndLocationInTheirOrder()
        {
            elements.InsertMany(new List<JobElement> { Element(1, "Fe", 1, 3), Element(2, "Cu"), Element(1, "Au", 1, 1), Element(1, "Ag", 2) });

            // Fe, Au and Ag (IDs 1, 3 and 4) belong to job 1 and come before Cu (ID 2) of job 2,
            // so rows are grouped by job and then follow ID order.
            Assert.Equal("Fe,Au,Ag,Cu", Symbols(elements.GetManyByJobID(new List<long> { 1, 2 })));
            Assert.Equal("Fe,Au,Ag", Symbols(elements.GetJobElementbyJobID(1)));
            // At location 1 the display order decides: Au has order 1 and Fe has order 3, so Au
            // comes first.
            Assert.Equal("Au,Fe", Symbols(elements.GetJobElementByJobIDAndLocationID(1, 1)));
        }

        [Fact]
        public void ManyJobIDsKeepElementsHoldingAllTheFlagBits()
        {
            elements.InsertMany(new List<JobElement> { Element(1, "Fe", flags: 32), Element(2, "Cu", flags: 33), Element(2, "Au", flags: 1), Element(3, "Ag", flags: 32) });

            // The job IDs arrive as one comma-separated string; job 3's Ag is outside "1,2" and is
            // left out.
            Assert.Equal("Fe,Cu,Au", Symbols(elements.GetManyJobElementsByManyJobID("1,2")));
            // The space after the comma is tolerated. With 32 as the mask, Fe (32) and Cu (33 = 32
            // + 1) hold the bit, and Au (1) does not.
            Assert.Equal("Fe,Cu", Symbols(elements.GetManyJobElementsByManyJobID("1, 2", 32)));
            // An empty ID list makes the call fail instead of returning nothing.
            Assert.ThrowsAny<System.Exception>(() => elements.GetManyJobElementsByManyJobID(""));
        }

        [Fact]
        public void PriorityElementsAreThoseOfPrioritisedJobsAtTheLocation()
        {
            new JobDataController().InsertMany(new List<Job> { new Job { JobID = 1, ProductionListPriority = 2 }, new Job { JobID = 2, ProductionListPriority = 1 }, new Job { JobID = 3 } });
            elements.InsertMany(new List<JobElement> { Element(1, "Fe"), Element(2, "Cu"), Element(3, "Au"), Element(2, "Ag", 9) });

            // Job 2 has priority 1 and job 1 has priority 2, so Cu comes before Fe. Au is dropped
            // because job 3 has no priority, and Ag is dropped because it sits at location 9.
            Assert.Equal("Cu,Fe", Symbols(elements.GetPriorityJobElements(1)));
        }

        [Fact]
        public void DeletesByJobAndByIds()
        {
            elements.InsertMany(new List<JobElement> { Element(1, "Fe"), Element(1, "Cu"), Element(2, "Au"), Element(2, "Ag"), Element(2, "Zn") });

            // Removes Fe and Cu (IDs 1 and 2) of job 1.
            elements.DeleteJobElementsByJobID(1);
            // Removes IDs 3 and 5, Au and Zn; the space inside the list is accepted.
            elements.DeleteJobElementByJobElementIds("3, 5");

            Assert.Equal("Ag", Symbols(elements.GetAll()));
        }

        [Fact]
        public void DmXmlKeepsTheGivenElementsOfTheJob()
        {
            var saved = elements.InsertMany(new List<JobElement> { Element(7, "Fe"), Element(7, "Cu"), Element(7, "Au"), Element(8, "Ag") });
            saved[0].ReportedName = "Iron";
            string xml = null;

            // The call fills the xml variable through ref and returns the stored versions of
            // exactly the elements it was given.
            var stored = elements.JobElementDMXML(new List<JobElement> { saved[0], Element(7, "Zn") }, ref xml);

            Assert.Equal("Fe,Zn", Symbols(stored));
            Assert.Equal("Iron", stored[0].ReportedName);
            // The new Zn gets ID 5, the next one after the four rows already inserted.
            Assert.Equal(5, stored[1].JobElementID);
            Assert.Contains("<ElementSymbol>Zn</ElementSymbol>", xml);
            // Job 8 is not in the list, and its element stays as it was.
            Assert.Equal("Ag", Symbols(elements.GetJobElementbyJobID(8)));
        }

        [Fact]
        public void XmlCallsUpsertAndDropTheUnlisted()
        {
            elements.InsertMany(new List<JobElement> { Element(1, "Fe"), Element(1, "Cu") });
            string xml = "<JOB><Jobelement><JobElementID>1</JobElementID><JobID>1</JobID><ElementSymbol>Fe2</ElementSymbol><UnitID>1</UnitID></Jobelement>"
                + "<Jobelement><JobElementID>-1</JobElementID><JobID>1</JobID><ElementSymbol>Au</ElementSymbol><UnitID>1</UnitID></Jobelement>"
                + "<Jobelement><JobElementID>9</JobElementID><JobID>1</JobID><ElementSymbol>Ag</ElementSymbol><UnitID>1</UnitID></Jobelement></JOB>";

            // ID 1 is updated in place to Fe2. ID -1 is inserted and gets the next ID, 3. The
            // unknown ID 9 is inserted under that same ID, and Cu (ID 2), which the document does
            // not list, stays.
            elements.InsertAndUpdateJobElementXML(xml);
            Assert.Equal("1 Fe2,2 Cu,3 Au,9 Ag", string.Join(",", elements.GetAll().Select(e => e.JobElementID + " " + e.ElementSymbol)));

            // Listing IDs 1, 3 and 9 deletes the unlisted Cu (ID 2) and keeps the rest.
            elements.DeleteAndSelectJobElementXML(xml.Replace("<JobElementID>-1</JobElementID>", "<JobElementID>3</JobElementID>"));
            Assert.Equal("Fe2,Au,Ag", Symbols(elements.GetAll()));
        }

        [Fact]
        public void SearchFiltersTheElementIdsAndTheSignedOffFlag()
        {
            var saved = new List<JobElement> { Element(1, "Fe"), Element(1, "Cu"), Element(1, "Au") };
            saved[1].ElementID = 2;
            saved[2].ElementID = 3;
            saved[2].IsSignedOff = true;
            elements.InsertMany(saved);
            var search = Records.EmptySearch();

            // String slot 4 takes a comma-separated list of element IDs; IDs 2 and 3 are Cu and
            // Au.
            search.SearchStrings[4] = "2,3";
            Assert.Equal("Cu,Au", Symbols(elements.Search(search)));
            // Int slot 6 set to 1 also demands the signed-off flag, which only Au has.
            search.SearchInts[6] = 1;
            Assert.Equal("Au", Symbols(elements.Search(search)));
        }
    }
}
