/*
 * Tests the list entry lookup that matches a field against an XML list of values, with an optional
 * extra filter passed as a raw "field=value" string. Entries are compared by StoreValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ListEntryDataControllerTests
    {
        public ListEntryDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void ByFieldMatchesTheListedValuesAndTheExtraFilter()
        {
            var entries = new ListEntryDataController();
            entries.InsertMany(new List<ListEntry>
            {
                new ListEntry { ListTypeID = 1, StoreValue = "a", LocationID = 1 }, new ListEntry { ListTypeID = 2, StoreValue = "b", LocationID = 1 },
                new ListEntry { ListTypeID = 2, StoreValue = "c", LocationID = 2 }, new ListEntry { ListTypeID = 3, StoreValue = "d", LocationID = 1 }
            });
            // The item element is named ListTypeID here, the same as the field passed to the
            // lookup below.
            string xml = Global.XMLStringBuilder("IDs", "ListTypeID", new List<string> { "1", "2" });

            // Types 1 and 2 match the first three entries; entry "d" of type 3 is left out.
            Assert.Equal(new[] { "a", "b", "c" }, entries.GetManyListEntriesByField(xml, "ListTypeID").Select(e => e.StoreValue));
            // The "LocationID=2" filter cuts the three type matches down to entry "c".
            Assert.Equal(new[] { "c" }, entries.GetManyListEntriesByField(xml, "ListTypeID", "LocationID=2").Select(e => e.StoreValue));
        }
    }
}
