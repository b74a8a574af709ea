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
        /// iPrepKeyType, iIsActive, strPrepDetails, strPrepNotes name no column of PrepAdmin, so they filter nothing.
        /// </summary>
        public List<PrepAdmin> GetPrepAdminSearch(int? locationID, string prepKey, int? iPrepKeyType, int? iIsActive, string strPrepDetails, string strPrepNotes)
        {
            return Search(new { locationID, prepKey, iPrepKeyType, iIsActive, strPrepDetails, strPrepNotes });
        }
    }
}
