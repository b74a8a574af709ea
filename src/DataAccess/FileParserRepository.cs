/*
 * Forwards FileParser reads to the generic repository: all rows, one row by its key, or a search
 * over eight values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FileParserRepository : Repository<FileParser>
    {
        /// <summary>
        /// The key column is a literal string handed to the base and is not tied to the entity's
        /// property by the compiler.
        /// </summary>
        public FileParserRepository(string databaseName) : base(databaseName, "FileParserID")
        {
        }

        public List<FileParser> GetAllFromFileParser()
        {
            return GetAll();
        }

        public FileParser GetFileParserByFileParserID(int fileParserID)
        {
            return GetOne(fileParserID);
        }

        /// <summary>
        /// searchInt3, searchInt4, searchInt, searchInt2, searchBool, searchInt5, searchInt6, searchString name no column of FileParser, so they filter nothing.
        /// </summary>
        public List<FileParser> GetFileParserSearch(int? searchInt3, int? searchInt4, int? searchInt, int? searchInt2, bool? searchBool, int? searchInt5, int? searchInt6, string searchString)
        {
            // Eight properties named after the parameters reach Search, and nothing here checks or
            // converts their values first.
            return Search(new { searchInt3, searchInt4, searchInt, searchInt2, searchBool, searchInt5, searchInt6, searchString });
        }
    }
}
