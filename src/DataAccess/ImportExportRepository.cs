using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ImportExportRepository : Repository<ImportExport>
    {
        public ImportExportRepository(string databaseName) : base(databaseName, "ImportExportID")
        {
        }

        /// <summary>
        /// locationID, deletePhysical, labid, slotID, description name no column of ImportExport, so they filter nothing.
        /// </summary>
        public List<ImportExport> GetImportExportSearch(int? locationID, string name, bool? deletePhysical, int? labid, int? slotID, string description)
        {
            return Search(new { locationID, name, deletePhysical, labid, slotID, description });
        }

        public ImportExport GetImportExportByName(string name)
        {
            return GetOneWhere(new { name });
        }
    }
}
