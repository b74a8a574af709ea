/*
 * Forwards FileParserLog reads to the generic repository: all rows, one row by its key, or a
 * search over seven values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FileParserLogRepository : Repository<FileParserLog>
    {
        public FileParserLogRepository(string databaseName) : base(databaseName, "FileParserLogID")
        {
        }

        public List<FileParserLog> GetAllFromFileParserLog()
        {
            return GetAll();
        }

        public FileParserLog GetFileParserLogByFileParserLogID(int fileParserLogID)
        {
            return GetOne(fileParserLogID);
        }

        /// <summary>
        /// searchInt3, searchInt, searchInt2, searchInt4, searchInt5, searchInt6, searchString name no column of FileParserLog, so they filter nothing.
        /// </summary>
        public List<FileParserLog> GetFileParserLogSearch(int? searchInt3, int? searchInt, int? searchInt2, int? searchInt4, int? searchInt5, int? searchInt6, string searchString)
        {
            // The anonymous object keeps the parameters' names and declared order, searchInt3
            // before searchInt, so Search gets them exactly as the caller passed them.
            return Search(new { searchInt3, searchInt, searchInt2, searchInt4, searchInt5, searchInt6, searchString });
        }
    }
}
