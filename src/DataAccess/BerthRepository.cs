/*
 * Exposes Berth records through the generic repository, keyed by BerthID, with fetch-all,
 * fetch-by-id and a search built from an anonymous object.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class BerthRepository : Repository<Berth>
    {
        public BerthRepository(string databaseName) : base(databaseName, "BerthID")
        {
        }

        public List<Berth> GetAllFromBerth()
        {
            return GetAll();
        }

        public Berth GetBerthByBerthID(int berthID)
        {
            return GetOne(berthID);
        }

        /// <summary>
        /// mooredFrom, shipIDFrom, berthNameFrom, berthNameTo, berthNameOp name no column of Berth, so they filter nothing.
        /// </summary>
        public List<Berth> GetBerthSearch(bool? mooredFrom, int? shipIDFrom, string berthNameFrom, string berthNameTo, int? berthIDFrom, int? berthIDTo, string berthNameOp)
        {
            // berthIDFrom and berthIDTo are the only arguments absent from the list above, so they
            // alone bound the result, by berth id.
            return Search(new { mooredFrom, shipIDFrom, berthNameFrom, berthNameTo, berthIDFrom, berthIDTo, berthNameOp });
        }
    }
}
