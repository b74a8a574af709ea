/*
 * Tests the note controller against four seeded notes that differ by BelongsTo, note type and
 * location. The tests cover the lookup by location, deletion by kind and type, searches by one
 * kind or a list of kinds, and the XML field lookup with an extra filter. The Texts helper sorts
 * the note texts so the checks do not depend on result order.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class NoteDataControllerTests
    {
        /// <summary>
        /// The controller is shared by the constructor's seeding and every test.
        /// </summary>
        private readonly NoteDataController notes = new NoteDataController();

        public NoteDataControllerTests()
        {
            Database.Fresh();
            // Notes "c" and "d" share location 9; "a" and "b" are both Job notes, with types 1 and
            // 2.
            notes.InsertMany(new List<Note>
            {
                new Note { NoteText = "a", BelongsTo = "Job", NoteTypeID = 1, LocationID = 7 },
                new Note { NoteText = "b", BelongsTo = "Job", NoteTypeID = 2, LocationID = 8 },
                new Note { NoteText = "c", BelongsTo = "Sample", NoteTypeID = 1, LocationID = 9 },
                new Note { NoteText = "d", BelongsTo = "Client", NoteTypeID = 1, LocationID = 9 }
            });
        }

        private string[] Texts(IEnumerable<Note> found)
        {
            // Sorting the texts makes the comparison independent of the order rows come back in.
            return found.Select(n => n.NoteText).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void GetOneByLocationIDFindsTheNoteOfTheLocation()
        {
            Assert.Equal("b", notes.GetOneByLocationID(8).NoteText);
            // A location with no note yields null.
            Assert.Null(notes.GetOneByLocationID(99));
        }

        [Fact]
        public void DeleteByBelongsToAndNoteTypeRemovesOnlyThatPair()
        {
            // Only "a" pairs Job with type 1; "c" and "d" have type 1 but a different BelongsTo,
            // so they stay.
            notes.DeleteByBelongsToAndNoteType("Job", 1);

            Assert.Equal(new[] { "b", "c", "d" }, Texts(notes.GetAll()));
        }

        [Fact]
        public void SearchByBelongsToMatchesTheKindOfRecord()
        {
            // No note type is given, so both Job notes match.
            Assert.Equal(new[] { "a", "b" }, Texts(notes.SearchByBelongsToAndNoteType("Job")));
        }

        [Fact]
        public void SearchByBelongsToListFiltersByTypeOnlyWhenGiven()
        {
            // Type 1 within Job and Sample gives "a" and "c"; "d" is a Client note and "b" has
            // type 2.
            Assert.Equal(new[] { "a", "c" }, Texts(notes.SearchByBelongsToListAndNoteType(new List<string> { "Job", "Sample" }, 1)));
            // A null type applies no type filter, so all Job and Sample notes match.
            Assert.Equal(new[] { "a", "b", "c" }, Texts(notes.SearchByBelongsToListAndNoteType(new List<string> { "Job", "Sample" }, null)));
        }

        [Fact]
        public void GetManyNotesByFieldMatchesTheListedValuesAndTheExtraFilter()
        {
            string locations = Global.XMLStringBuilder("Notes", "LocationID", new List<string> { "7", "9" });

            // Locations 7 and 9 match "a", "c" and "d".
            Assert.Equal(new[] { "a", "c", "d" }, Texts(notes.GetManyNotesByField(locations, "LocationID")));
            // The raw "BelongsTo=Sample" filter keeps only "c" among those matches.
            Assert.Equal(new[] { "c" }, Texts(notes.GetManyNotesByField(locations, "LocationID", "BelongsTo=Sample")));
        }
    }
}
