/*
 * Reads NormaliseSet rows through the generic Repository base, which is given NormaliseSetID as
 * its key name. Callers get every row, one row by key, or a search result.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class NormaliseSetRepository : Repository<NormaliseSet>
    {
        public NormaliseSetRepository(string databaseName) : base(databaseName, "NormaliseSetID")
        {
        }

        public List<NormaliseSet> GetAllFromNormaliseSet()
        {
            return GetAll();
        }

        public NormaliseSet GetNormaliseSetByNormaliseSetID(int normaliseSetID)
        {
            return GetOne(normaliseSetID);
        }

        /// <summary>
        /// isEnabled, normaliseSetNameSearchOp, clientIDSearch, normaliseSetName, normaliseSetPrioritySearchOp, testID, normaliseSetCode name no column of NormaliseSet, so they filter nothing.
        /// </summary>
        public List<NormaliseSet> GetNormaliseSetSearch(bool? isEnabled, int? normaliseSetID, int? normaliseSetNameSearchOp, int? clientIDSearch, string normaliseSetName, int? normaliseSetPrioritySearchOp, int? testID, string normaliseSetCode)
        {
            // All eight arguments, null or not, become properties of one anonymous object named
            // like the parameters, with normaliseSetID among them. Search decides which of them
            // narrow the result.
            return Search(new { isEnabled, normaliseSetID, normaliseSetNameSearchOp, clientIDSearch, normaliseSetName, normaliseSetPrioritySearchOp, testID, normaliseSetCode });
        }
    }
}
