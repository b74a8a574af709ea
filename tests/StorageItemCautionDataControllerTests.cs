/*
 * Checks StorageItemCautionDataController.GetManyStorageItemCautionsByField. It matches an XML
 * list of values against a named column, and an optional third argument adds a condition string to
 * that match.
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
    public class StorageItemCautionDataControllerTests
    {
        [Fact]
        public void GetManyStorageItemCautionsByFieldMatchesTheListAndTheExtraFilter()
        {
            Database.Fresh();
            var cautions = new StorageItemCautionDataController();
            // Storage item 1 has cautions Acid and Heavy, keyed 1 and 3. Storage item 2 has Heavy,
            // keyed 2.
            cautions.InsertMany(new List<StorageItemCaution>
            {
                new StorageItemCaution { StorageItemID = 1, Caution = "Acid" },
                new StorageItemCaution { StorageItemID = 2, Caution = "Heavy" },
                new StorageItemCaution { StorageItemID = 1, Caution = "Heavy" }
            });
            string items = Global.XMLStringBuilder("IDs", "StorageItemID", new List<string> { "1" });

            // Without the condition, both cautions of storage item 1 come back in key order.
            Assert.Equal(new[] { "Acid", "Heavy" }, cautions.GetManyStorageItemCautionsByField(items, "StorageItemID").Select(c => c.Caution));
            // The condition Caution='Heavy' narrows storage item 1's cautions to key 3. Key 2 is
            // also Heavy but is outside the list.
            Assert.Equal(new[] { 3 }, cautions.GetManyStorageItemCautionsByField(items, "StorageItemID", "Caution='Heavy'").Select(c => c.StorageItemCautionID));
        }
    }
}
