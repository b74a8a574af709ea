/*
 * Checks that templates are found by location ID: of three templates at locations 2, 1 and 2, the
 * lookup for 2 must return the first and third, in that order.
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
    public class StorageItemTemplateDataControllerTests
    {
        [Fact]
        public void GetStorageItemTemplateByLocationGivesTheLocationsTemplates()
        {
            Database.Fresh();
            var templates = new StorageItemTemplateDataController();
            templates.InsertMany(new List<StorageItemTemplate>
            {
                new StorageItemTemplate { LocationID = 2 },
                new StorageItemTemplate { LocationID = 1 },
                new StorageItemTemplate { LocationID = 2 }
            });

            // IDs 1 and 3 rely on the wiped database numbering the inserts from 1 in list order.
            Assert.Equal(new[] { 1, 3 }, templates.GetStorageItemTemplateByLocation(2).Select(t => t.StorageTemplateID));
        }
    }
}
