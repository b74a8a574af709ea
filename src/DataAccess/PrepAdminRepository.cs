using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PrepAdminRepository : Repository<PrepAdmin>
    {
        public PrepAdminRepository(string databaseName) : base(databaseName, "PrepAdminID")
        {
        }

        /// <summary>
        /// iLocationID, strPrepKey, iPrepKeyType, iIsActive, strPrepDetails, strPrepNotes name no column of PrepAdmin, so they filter nothing.
        /// </summary>
        public List<PrepAdmin> GetPrepAdminSearch(int? iLocationID, string strPrepKey, int? iPrepKeyType, int? iIsActive, string strPrepDetails, string strPrepNotes)
        {
            return Search(new { iLocationID, strPrepKey, iPrepKeyType, iIsActive, strPrepDetails, strPrepNotes });
        }
    }
}
