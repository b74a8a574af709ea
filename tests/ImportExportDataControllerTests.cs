/*
 * Follows one import/export record through insert, update and delete, checking at each step that
 * lookup by name finds exactly what is currently stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ImportExportDataControllerTests
    {
        private readonly ImportExportDataController controller = new ImportExportDataController();

        public ImportExportDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetOneByNameFindsTheStoredRecordThroughInsertUpdateAndDelete()
        {
            // InsertMany returns the stored records, and their generated IDs let the later
            // UpdateOne and DeleteOne calls target the same rows. "Moisture" becomes ID 2.
            var saved = controller.InsertMany(new List<ImportExport> { new ImportExport { Name = "Assay" }, new ImportExport { Name = "Moisture" } });

            Assert.Equal(2, controller.GetOneByName("Moisture").ImportExportID);
            saved[1].Name = "Ash";
            controller.UpdateOne(saved[1]);
            // After the rename the old name must find nothing, and the new name must resolve to
            // the same ID 2.
            Assert.Null(controller.GetOneByName("Moisture"));
            Assert.Equal(2, controller.GetOneByName("Ash").ImportExportID);
            // Deleting the first stored record makes its name unresolvable.
            controller.DeleteOne(saved[0]);
            Assert.Null(controller.GetOneByName("Assay"));
        }
    }
}
