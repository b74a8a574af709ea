/*
 * Holds an import/export entry with an int key and a Name string.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ImportExport
    {
        public int ImportExportID { get; set; }
        public string Name { get; set; }
    }
}
