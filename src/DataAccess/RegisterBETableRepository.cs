/*
 * Wraps the generic Repository base for RegisterBETable rows: the constructor fixes the database
 * name and key column name, and the three lookup methods each forward in one call to GetAll,
 * GetOne or Search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class RegisterBETableRepository : Repository<RegisterBETable>
    {
        public RegisterBETableRepository(string databaseName) : base(databaseName, "RegisterBETableID")
        {
        }

        public List<RegisterBETable> GetAllFromRegisterBETable()
        {
            return GetAll();
        }

        public RegisterBETable GetRegisterBETableByRegisterBETableID(int registerBETableID)
        {
            // Lookup by key goes only through this method, since the search below takes no ID
            // argument.
            return GetOne(registerBETableID);
        }

        /// <summary>
        /// searchInt, searchInt2, searchString name no column of RegisterBETable, so they filter nothing.
        /// </summary>
        public List<RegisterBETable> GetRegisterBETableSearch(int? searchInt, int? searchInt2, string searchString)
        {
            // The property names searchInt, searchInt2 and searchString come straight from the
            // parameter names.
            return Search(new { searchInt, searchInt2, searchString });
        }
    }
}
