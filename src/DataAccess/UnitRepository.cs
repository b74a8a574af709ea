/*
 * Reads Unit records through the generic Repository base, keyed on UnitID. The key lookup can join
 * a caller's transaction, and the search forwards all of its arguments as filter fields.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class UnitRepository : Repository<Unit>
    {
        public UnitRepository(string databaseName) : base(databaseName, "UnitID")
        {
        }

        public List<Unit> GetAllFromUnit()
        {
            return GetAll();
        }

        public Unit GetUnitByUnitID(int unitID, DbTransaction dbTransaction = null)
        {
            // A null dbTransaction, the default, lets the read run outside any caller's
            // transaction.
            return GetOne(unitID, dbTransaction);
        }

        /// <summary>
        /// newSearch, unitShortName, unitLongName, orderByField, pageNumber, pageSize, unitSymbol name no column of Unit, so they filter nothing.
        /// </summary>
        public List<Unit> GetUnitSearch(bool? newSearch, int? unitID, string unitShortName, string unitLongName, int? orderByField, int? pageNumber, int? pageSize, string unitSymbol)
        {
            // Paging and ordering arguments are sent as ordinary members of the same anonymous
            // object as the filters.
            return Search(new { newSearch, unitID, unitShortName, unitLongName, orderByField, pageNumber, pageSize, unitSymbol });
        }
    }
}
