/*
 * Reads StandardItemJobHistory records whose key column is written StandardItemJobHistoryId, with
 * a lower-case d. Its three methods each forward to one inherited helper.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardItemJobHistoryRepository : Repository<StandardItemJobHistory>
    {
        /// <summary>
        /// The key column is spelled with "Id" here, unlike the "ID" the other repositories use.
        /// The string is passed to the base class exactly as written.
        /// </summary>
        public StandardItemJobHistoryRepository(string databaseName) : base(databaseName, "StandardItemJobHistoryId")
        {
        }

        public List<StandardItemJobHistory> GetAllFromStandardItemJobHistory()
        {
            return GetAll();
        }

        public StandardItemJobHistory GetStandardItemJobHistoryByStandardItemJobHistoryId(int standardItemJobHistoryId)
        {
            return GetOne(standardItemJobHistoryId);
        }

        /// <summary>
        /// searchInt, searchBigInt, searchInt2, searchInt3, searchString name no column of StandardItemJobHistory, so they filter nothing.
        /// </summary>
        public List<StandardItemJobHistory> GetStandardItemJobHistorySearch(int? searchInt, long? searchBigInt, int? searchInt2, int? searchInt3, string searchString)
        {
            // The five search values reach Search under their parameter names. searchBigInt is the
            // only long among them.
            return Search(new { searchInt, searchBigInt, searchInt2, searchInt3, searchString });
        }
    }
}
